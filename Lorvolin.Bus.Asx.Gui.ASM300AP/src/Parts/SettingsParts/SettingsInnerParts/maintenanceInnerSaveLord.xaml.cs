/*
 * Backs up, restores and resets the main database and the timeline database from a maintenance
 * panel, and can clear the operation log. Each button handler first looks up the logged-on user
 * and turns away plain users. It then asks for a file or a confirmation, records the job in
 * task_mode and starts the matching DatabaseMaintenance job through a WorkProgressDialog while a
 * ProgressSetting bar is shown. On completion, _wpd_RunWorkerCompleted reports the code held in
 * _check.Result and lists what _maintenance collected. It may then restart the application.
 * Timeline initialisation can restart the timeline server on a BackgroundWorker behind a modal
 * progress window.
 */
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using AsmDef = Lorvolin.Bus.Asx.Gui.ASM300AP.asmDef;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// データセーブ・ロード 画面クラス
    /// 
    /// Maintenance InnerSaveLord (保守 内部データ・セーブ・ロード)クラス
    /// ・DB管理
    /// </summary>
    public partial class MaintenanceInnerSaveLord : System.Windows.Controls.UserControl, IDisposable
    {
        /// <summary>
        /// Reset to false at the start of each completion, and set true for a successful load or
        /// initialisation. When true, _wpd_RunWorkerCompletedLoad calls ExceptionManager.RebootMe
        /// after the delete list is closed.
        /// </summary>
        private bool _progressCompleted = false;                // 正常終了フラグ
        private ProgressSetting _progress = null;               // プログレス
        private TLServiceRebootWindow _tlProgress = null;       // TLプログレス
        /// <summary>
        /// Set to true in btnTimelineInit_Click when the timeline panel is displayed and the local
        /// server is enabled. Bw_DoWork reads it to choose between starting or restarting the
        /// service and stopping it, and tLServiceReboot reads it to pick the progress text.
        /// </summary>
        private bool _isTlDisp = false;                         // TL表示
        /// <summary>
        /// Read only by Bw_DoWork. When it is true the service is started; otherwise it is
        /// restarted. Both branches apply only while _isTlDisp is true.
        /// </summary>
        private bool _tlServerActive = false;                   // TLServer稼動中
        /// <summary>
        /// Created by tLServiceReboot for one server restart and set back to null once the modal
        /// progress window closes. Dispose releases it if it is still held.
        /// </summary>
        private BackgroundWorker _bw = null;                    // バックグラウンドワーカー
        /// <summary>
        /// Starts at the user's desktop. After a save it becomes the folder of the chosen file, so
        /// the next save or timeline save dialog opens there. The main and timeline save dialogs
        /// share this one value.
        /// </summary>
        string _setUpDataSaveDialogDirectry = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);             // 設定情報保存 ダイアログ ディレクトリ
        /// <summary>
        /// Starts at the desktop and is replaced with the folder of the last loaded file. That
        /// happens in the completion handlers, so it changes only after a load has actually run,
        /// not when the user cancels at the confirmation.
        /// </summary>
        string _setUpDataOpenDialogDirectry = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);             // 設定情報読込 ダイアログ ディレクトリ
        /// <summary>
        /// The four file dialogs are created once per control and reused. The filter and DefaultExt
        /// set in InitializeSetting therefore persist, and each click only resets the file name,
        /// title and start folder.
        /// </summary>
        SaveFileDialog _saveDialog = new SaveFileDialog();                                                              // セーブ ダイアログ
        OpenFileDialog _openDialog = new OpenFileDialog();                                                              // オープン ダイアログ
        SaveFileDialog _saveTLFileDialog = new SaveFileDialog();                                                        // TLセーブ ダイアログ
        OpenFileDialog _openTLFileDialog = new OpenFileDialog();                                                        // TLオープン ダイアログ
        /// <summary>
        /// Holds the dialog of the job that is currently running. Every handler assigns it inside a
        /// using block, so the dialog is disposed when RunWork returns and the block ends.
        /// </summary>
        private WorkProgressDialog _wpd = null;                 //進捗ダイアログ
        /// <summary>
        /// Used only to read the extension of the chosen path before a job starts.
        /// </summary>
        private FileInfo _info;                                 // FileInfo情報
        /// <summary>
        /// Runs the registry save, the loads and the database initialisation. Its Result property
        /// is the code that _wpd_RunWorkerCompleted and _wpd_ProgressChangedSave test. This is a
        /// separate instance from _maintenance, so state set on one is not seen by the other.
        /// </summary>
        private DatabaseMaintenance _check;                           // チェッククラス
        /// <summary>
        /// Set by the handlers just before RunWork: 1 for save, 2 for load, 3 for initialise, 4 for
        /// timeline save and 5 for timeline load. On a Normal result, 1 and 4 keep
        /// _progressCompleted false, so saves never reboot the application.
        /// </summary>
        private int task_mode;                                  // モード（１：DBデータセーブ、２：DBデータロード、３：DB初期化）
        /// <summary>
        /// Compared to FileInfo.Extension with String.Equals, which is ordinal and case-sensitive.
        /// A name ending in ".BAK" is therefore rejected with the save or load error message.
        /// </summary>
        private const string BACKUP_FILE_EXTENSION = ".bak";              // バックアップファイルの拡張子
        private const string DIALOG_FILTER_STRING = "bak files (*.bak)|*.bak";    // セーブ・ロード ファイル情報
        /// <summary>
        /// Holds the save path, does the timeline save and the local copy of a saved database, and
        /// exposes the lists and login-id values. The completion handler turns those lists and
        /// values into the delete list.
        /// </summary>
        private DatabaseMaintenance _maintenance = new DatabaseMaintenance();   //メンテナンスオブジェクト
        private const string TL_BACKUP_FILE_EXTENSION = ".tba";                                                     // TLバックアップファイルの拡張子
        private const string TL_DIALOG_FILTER_STRING = "timeline bak files (*.tba)|*.tba";                          // TLセーブ・ロード ファイル情報

        /// <summary>
        /// 初期設定
        /// </summary>
        public MaintenanceInnerSaveLord()
        {
            // InitializeComponent must run before InitializeSetting, which enables and collapses
            // the timeline buttons and labels declared in the XAML.
            InitializeComponent();
            _check = new DatabaseMaintenance();
            InitializeSetting();
        }

        /// <summary>
        /// セーブボタンをクリックした際の処理
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {

            //ユーザー情報の取得
            OperationDataModel.UserDataModel data = null;
            // GetUserInfo fills data through the ref argument for the current logon's UserSeq. The
            // admin flag check that follows is the same gate that opens every button handler.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref data);
            // A user whose AdminFlag equals IsUser gets an information box and the save never
            // starts. Any other flag value goes on to the file dialog.
            if (data.AdminFlag == (int)AsmDef.EquipmentAdminFlag.IsUser)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            string path = "";
            // The suggested name is a configured prefix, an underscore, the current time as
            // fourteen digits (yyyyMMddHHmmss) and ".bak". Successive saves therefore get distinct
            // names that sort by time.
            _saveDialog.FileName = ConstantManager.Instance.GetAsString("SaveDatabaseFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + BACKUP_FILE_EXTENSION;
            _saveDialog.Title = Properties.SettingMessageResource.COM_MSG_CAPTION_SAVE;
            _saveDialog.InitialDirectory = _setUpDataSaveDialogDirectry;

            // Show save file dialog box
            Nullable<bool> result = _saveDialog.ShowDialog();

            // Process save file dialog box results
            if (result != true)
            {
                // A cancelled or closed dialog returns false or null. Both leave without touching
                // the directory memory or the cursor.
                return;
            }
            path = _saveDialog.FileName;

            _info = new FileInfo(path);
            // The dialog lets the user type any name, so the extension is checked again here. A
            // name such as "backup.txt" stops with the save-failed warning before any work is
            // queued.
            if (!_info.Extension.Equals(BACKUP_FILE_EXTENSION))
            {
                MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED, Properties.SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            using (_wpd = new WorkProgressDialog())
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                // Saves use _wpd_ProgressChangedSave rather than _wpd_ProgressChanged, because the
                // save copies the database to this PC when progress reaches 50.
                _wpd.ProgressChanged += _wpd_ProgressChangedSave;
                _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;//バックグラウンドタスク終了後に行う処理
                // The bar is created fresh for each job and closed in _wpd_RunWorkerCompleted. The
                // progress handlers skip updates while it is null.
                _progress = new ProgressSetting();
                Window loridWindow = Window.GetWindow(this);
                _progress.ShowProgressBar(loridWindow, Properties.SettingMessageResource.MNT_CTL_MNG_PROG_SAVE);
                // The path goes to _maintenance first because _wpd_ProgressChangedSave later calls
                // _maintenance.SaveDBDataLocal, which works with the path set here.
                _maintenance.SetSaveFilePath(path);
                _check.SaveDBRegistryData(path, _wpd);
                // task_mode must be set before RunWork so the completion handler can tell a save
                // (no reboot) from a load or initialisation.
                task_mode = 1;
                _wpd.RunWork();
            }

            //・セーブを行ったときにディレクトリを記憶する
            if (_saveDialog.FileName.Length > 0 && _saveDialog.FileName.Length < 260)
            {
                _setUpDataSaveDialogDirectry = Path.GetDirectoryName(_saveDialog.FileName);
            }
 
            // Restores the normal cursor after the save job has been started and the save folder
            // recorded.
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// ロードボタンをクリックした際の処理
        /// </summary>
        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            //ユーザー情報の取得
            OperationDataModel.UserDataModel data = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref data);
            if (data.AdminFlag == (int)AsmDef.EquipmentAdminFlag.IsUser)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            string path = "";

            //"読み込んでよいですか"で、キャンセルした場合でも、パスは変更されているのを修正したいので、初期化
            _openDialog.FileName = "";
            _openDialog.Title = "";
            _openDialog.InitialDirectory = _setUpDataOpenDialogDirectry;

            // Show open file dialog box
            Nullable<bool> result = _openDialog.ShowDialog();

            // Process open file dialog box results
            if (result != true)
            {
                return;
            }
            // The confirmation comes after the file choice but before the extension check.
            // Cancelling here leaves without starting anything.
            MessageBoxResult mResult = MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_LOAD, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (mResult != MessageBoxResult.OK)
            {
                return;
            }

            path = _openDialog.FileName;

            _info = new FileInfo(path);
            // As with the save, a chosen file without the exact ".bak" extension stops here with
            // the not-readable warning, after the user has already confirmed.
            if (!_info.Extension.Equals(BACKUP_FILE_EXTENSION))
            {
                MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_NOT_READ, Properties.SettingMessageResource.COM_MSG_CAPTION_LOAD_FILE_ERR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            using (_wpd = new WorkProgressDialog())
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                // Loads report plain percentages, so the ordinary handler, which only forwards the
                // value to the bar, is enough.
                _wpd.ProgressChanged += _wpd_ProgressChanged;
                _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;//バックグラウンドタスク終了後に行う処理
                _progress = new ProgressSetting();
                Window loridWindow = Window.GetWindow(this);

                _progress.ShowProgressBar(loridWindow, Properties.SettingMessageResource.MNT_CTL_MNG_PROG_LOAD);

                // ロード前に常駐プログラムを終了する
                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.TerminateChild);

                _check.LoadDBData(path, _wpd);
                // Mode 2 makes a Normal result set _progressCompleted, so the application reboots
                // after the delete list is shown.
                task_mode = 2;
                _wpd.RunWork();
            }
        }

        /// <summary>
        /// 初期化ボタンをクリックした際の処理
        /// </summary>
        private void btnInit_Click(object sender, RoutedEventArgs e)
        {
            //ユーザー情報の取得
            OperationDataModel.UserDataModel data = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref data);
            if (data.AdminFlag == (int)AsmDef.EquipmentAdminFlag.IsUser)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Initialisation needs no file, so the only guard after the permission check is this
            // OK/Cancel confirmation.
            MessageBoxResult result = MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_INITIALIZE, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (result != MessageBoxResult.OK)
            {
                return;
            }

            using (_wpd = new WorkProgressDialog())
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                _wpd.ProgressChanged += _wpd_ProgressChanged;
                _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;//バックグラウンドタスク終了後に行う処理

                // 初期化前に常駐プログラムを終了する
                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.TerminateChild);

                // Here the job is handed to the dialog before the progress bar is created. Save
                // and load create the bar first.
                _check.InitializeDBData(_wpd);

                _progress = new ProgressSetting();
                Window loridWindow = Window.GetWindow(this);
                _progress.ShowProgressBar(loridWindow, Properties.SettingMessageResource.MNT_CTL_MNG_PROG_INITIALIZE);
                // Mode 3 behaves like a load on success: _progressCompleted becomes true and the
                // application reboots.
                task_mode = 3;
                _wpd.RunWork();
            }
        }

        /// <summary>
        /// 操作ログ初期化ボタンをクリックした際の処理
        /// </summary>
        private void btnLogInit_Click(object sender, RoutedEventArgs e)
        {
            //ユーザー情報の取得
            OperationDataModel.UserDataModel data = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref data);
            if (data.AdminFlag == (int)AsmDef.EquipmentAdminFlag.IsUser)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            string re = "";
            MessageBoxResult result = MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_INIT_APLOG, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (result != MessageBoxResult.OK)
            {
                return;
            }
            // The wait cursor is set before the remote call and restored before the result box, so
            // the cursor is normal while the message is shown.
            this.Cursor = System.Windows.Input.Cursors.Wait;
            // This runs synchronously on the UI thread, with no progress display.
            if (ASDBRemoteObjectManager.Instance.ASDB.DeleteAllLogInfo())
            {
                // re holds the result text itself, and the later branch compares it with the OK
                // resource to choose the caption and icon.
                re = Properties.SettingMessageResource.MNT_MSG_TEXT_RESULT_OK;
            }
            else
            {
                re = Properties.SettingMessageResource.MNT_MSG_TEXT_RESULT_NG;
            }
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            // If the OK and NG resources ever had the same text, this comparison would always take
            // the OK branch. It depends only on the string, not on the call result.
            if (re == Properties.SettingMessageResource.MNT_MSG_TEXT_RESULT_OK)
            {
                MessageBox.Show(re, Properties.SettingMessageResource.MNT_MSG_CAPTION_RESULT_OK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                MessageBox.Show(re, Properties.SettingMessageResource.MNT_MSG_CAPTION_RESULT_NG, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// TLセーブボタンをクリックした際の処理
        /// </summary>
        private void btnTLSave_Click(object sender, RoutedEventArgs e)
        {

            //ユーザー情報の取得
            OperationDataModel.UserDataModel data = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref data);
            if (data.AdminFlag == (int)AsmDef.EquipmentAdminFlag.IsUser)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            string path = "";
            // The timeline backup uses the same name prefix and timestamp as the database save but
            // ends in ".tba". It opens in the shared save folder.
            _saveTLFileDialog.FileName = ConstantManager.Instance.GetAsString("SaveDatabaseFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + TL_BACKUP_FILE_EXTENSION;
            _saveTLFileDialog.Title = Properties.SettingMessageResource.COM_MSG_CAPTION_SAVE;
            _saveTLFileDialog.InitialDirectory = _setUpDataSaveDialogDirectry;
            // DefaultExt is set again here, although InitializeTLSaveFileDialog already sets the
            // same value.
            _saveTLFileDialog.DefaultExt = "tba";

            // Show save file dialog box
            Nullable<bool> result = _saveTLFileDialog.ShowDialog();

            // Process save file dialog box results
            if (result != true)
            {
                return;
            }
            path = _saveTLFileDialog.FileName;

            _info = new FileInfo(path);
            // Uses the same case-sensitive comparison as the database save, against ".tba" instead
            // of ".bak".
            if (!_info.Extension.Equals(TL_BACKUP_FILE_EXTENSION))
            {
                MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED, Properties.SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            using (_wpd = new WorkProgressDialog())
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                _wpd.ProgressChanged += _wpd_ProgressChanged;
                _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;//バックグラウンドタスク終了後に行う処理
                _progress = new ProgressSetting();
                Window loridWindow = Window.GetWindow(this);
                _progress.ShowProgressBar(loridWindow, Properties.SettingMessageResource.MNT_CTL_MNG_PROG_TL_SAVE);
                // The timeline save goes through _maintenance rather than _check, yet completion
                // still reads _check.Result to choose the message.
                _maintenance.SaveTLDBData(path, _wpd);
                // Mode 4 is treated like mode 1: a Normal result does not set _progressCompleted,
                // so no reboot follows a timeline save.
                task_mode = 4;
                _wpd.RunWork();
            }

            //・セーブを行ったときにディレクトリを記憶する
            if (_saveTLFileDialog.FileName.Length > 0 && _saveTLFileDialog.FileName.Length < 260)
            {
                // The timeline save updates the same folder memory as the database save. The two
                // save dialogs therefore always start in the last folder used by either one.
                _setUpDataSaveDialogDirectry = Path.GetDirectoryName(_saveTLFileDialog.FileName);
            }

            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// TLロードボタンをクリックした際の処理
        /// </summary>
        private void btnTLLoad_Click(object sender, RoutedEventArgs e)
        {
            //ユーザー情報の取得
            OperationDataModel.UserDataModel data = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref data);
            if (data.AdminFlag == (int)AsmDef.EquipmentAdminFlag.IsUser)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            string path = "";

            //"読み込んでよいですか"で、キャンセルした場合でも、パスは変更されているのを修正したいので、初期化
            _openTLFileDialog.FileName = "";
            _openTLFileDialog.Title = "";
            _openTLFileDialog.InitialDirectory = _setUpDataOpenDialogDirectry;

            // Show open file dialog box
            Nullable<bool> result = _openTLFileDialog.ShowDialog();

            // Process open file dialog box results
            if (result != true)
            {
                return;
            }
            MessageBoxResult mResult = MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_LOAD, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (mResult != MessageBoxResult.OK)
            {
                return;
            }

            path = _openTLFileDialog.FileName;

            _info = new FileInfo(path);
            // Only files with the exact ".tba" extension get past this point. Others show the
            // not-readable warning.
            if (!_info.Extension.Equals(TL_BACKUP_FILE_EXTENSION))
            {
                MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_NOT_READ, Properties.SettingMessageResource.COM_MSG_CAPTION_LOAD_FILE_ERR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            using (_wpd = new WorkProgressDialog())
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                _wpd.ProgressChanged += _wpd_ProgressChanged;
                _wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;//バックグラウンドタスク終了後に行う処理
                _progress = new ProgressSetting();
                Window loridWindow = Window.GetWindow(this);

                _progress.ShowProgressBar(loridWindow, Properties.SettingMessageResource.MNT_CTL_MNG_PROG_TL_LOAD);

                // ロード前に常駐プログラムを終了する
                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.TerminateChild);

                _check.LoadTLDBData(path, _wpd);
                // Mode 5 is not 1 or 4, so a Normal result sets _progressCompleted and the
                // application reboots.
                task_mode = 5;
                _wpd.RunWork();
            }
        }

        /// <summary>
        /// TL初期化ボタンをクリックした際の処理
        /// </summary>
        private void btnTimelineInit_Click(object sender, RoutedEventArgs e)
        {
            //ユーザー情報の取得
            OperationDataModel.UserDataModel data = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref data);
            if (data.AdminFlag == (int)AsmDef.EquipmentAdminFlag.IsUser)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            MessageBoxResult result = MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_INIT_TIMELINE_INFO, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (result != MessageBoxResult.OK)
            {
                return;
            }

            this.Cursor = System.Windows.Input.Cursors.Wait;

            // タイムスケール更新デフォルト設定
            int re = ASDBRemoteObjectManager.Instance.ASDB.DeleteAllTimeLineColRangeInfo();

            if (re == 0)
            {
                // 時系列保存情報クリア
                re = ASDBRemoteObjectManager.Instance.ASDB.DeleteAllTimeLineInfo();

                if (re == 0)
                {
                    // 時系列列エラー情報デフォルト設定
                    re = ASDBRemoteObjectManager.Instance.ASDB.DeleteAllTimeLineColError();
                }
            }

            /////////////////////////////////////////////////
            // TLServerを再起動する

            TimelineServerSettingModel setting = new TimelineServerSettingModel();
            // The server settings are read after the deletes, whatever their result, so the
            // restart below can happen even when a delete failed.
            ASDBRemoteObjectManager.Instance.ASDB.GetTimelineServerSetting(ref setting);

            // The restart is attempted only when the timeline panel is displayed and the local
            // timeline server is enabled. Otherwise the service is left as it is.
            if (setting.TimelinePannelDisp && setting.LocalTLServerEnable)
            {
                _isTlDisp = true;
                // tLServiceReboot runs only when StopCheckTimeLineServerService returns false. It
                // shows a modal window and returns once the worker has closed that window.
                if (!SMRemoteObjectManager.Instance.DBMaintenance.StopCheckTimeLineServerService())
                {
                    //再起動処理
                    tLServiceReboot();
                }
            }

            // The final message depends only on the delete chain's code. The outcome of the server
            // restart is not reflected in it.
            this.Cursor = System.Windows.Input.Cursors.Arrow;

            // 保守切替のOK/NG表示
            if (re == 0)
            {
                MessageBox.Show(Properties.SettingMessageResource.MNT_MSG_TEXT_RESULT_OK, Properties.SettingMessageResource.MNT_MSG_CAPTION_RESULT_OK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                MessageBox.Show(Properties.SettingMessageResource.MNT_MSG_TEXT_RESULT_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_RESULT_NG, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// 初期設定
        /// </summary>
        private void InitializeSetting()
        {
            // The four dialogs are configured once here. Later clicks only reset the name, title
            // and start folder.
            InitializeSaveFileDialog();
            InitializeOpenFileDialog();
            InitializeTLSaveFileDialog();
            InitializeTLOpenFileDialog();

            // 情報
            TimelineServerSettingModel timelineSetting = new TimelineServerSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetTimelineServerSetting(ref timelineSetting);

            // The timeline save, load and initialise buttons are enabled only when the local
            // timeline server is enabled in the stored settings.
            if (timelineSetting.LocalTLServerEnable)
            {
                btnTLSave.IsEnabled = true;
                btnTLLoad.IsEnabled = true;
                btnTimelineInit.IsEnabled = true;
            }
            else
            {
                btnTLSave.IsEnabled = false;
                btnTLLoad.IsEnabled = false;
                btnTimelineInit.IsEnabled = false;
            }

            // ラインナップがライトエコならボタン表示変更
            if (ConstantManager.Lineup == asmDef.LINE_UP_LITEECO)
            {
                txtTLSave.Visibility = Visibility.Collapsed;
                btnTLSave.Visibility = Visibility.Collapsed;
                txtTLLoad.Visibility = Visibility.Collapsed;
                btnTLLoad.Visibility = Visibility.Collapsed;
                txtTimelineInit.Visibility = Visibility.Collapsed;
                btnTimelineInit.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// セーブ ダイアログを初期化
        /// </summary>
        private void InitializeSaveFileDialog()
        {
            // Configure Save File Dialog box
            //"読み込んでよいですか"で、キャンセルした場合でも、パスは変更されているのを修正したいので、初期化
            _saveDialog.FileName = "";
            _saveDialog.InitialDirectory = _setUpDataSaveDialogDirectry;
            // With no overwrite prompt from the dialog, picking an existing name returns it
            // straight away and the save goes ahead with that path.
            _saveDialog.OverwritePrompt = false;    // 存在する同じファイルを上書き通知しない

            // Configure save file dialog box
            _saveDialog.Filter = DIALOG_FILTER_STRING;
            _saveDialog.RestoreDirectory = true;    // 前回開いていた現在の作業ディレクトリに復元する
            // DefaultExt appends ".bak" when the user types a name without an extension, so
            // "backup" becomes "backup.bak" and passes the extension check.
            _saveDialog.DefaultExt = "bak";         // 既定のファイル拡張子
        }

        /// <summary>
        /// オープン ダイアログを初期化
        /// </summary>
        private void InitializeOpenFileDialog()
        {
            // Configure Open File Dialog box
            _openDialog.FileName = "";
            // Uses the remembered load folder, which at construction is still the desktop.
            _openDialog.InitialDirectory = _setUpDataOpenDialogDirectry;
            // ファイルの一覧表示を.bakだけにする
            _openDialog.Filter = DIALOG_FILTER_STRING;
            _openDialog.RestoreDirectory = true;    // 前回開いていた現在の作業ディレクトリに復元する
            _openDialog.DefaultExt = "bak";         // 拡張子を、省略できるように設定
        }

        /// <summary>
        /// TLセーブ ダイアログを初期化
        /// </summary>
        private void InitializeTLSaveFileDialog()
        {
            // Configure Save File Dialog box
            //"読み込んでよいですか"で、キャンセルした場合でも、パスは変更されているのを修正したいので、初期化
            _saveTLFileDialog.FileName = "";
            // Starts in the shared save folder, which at construction is still the desktop.
            _saveTLFileDialog.InitialDirectory = _setUpDataSaveDialogDirectry;
            _saveTLFileDialog.OverwritePrompt = false;    // 存在する同じファイルを上書き通知しない
            // Configure save file dialog box
            _saveTLFileDialog.Filter = TL_DIALOG_FILTER_STRING;
            _saveTLFileDialog.RestoreDirectory = true;    // 前回開いていた現在の作業ディレクトリに復元する
            _saveTLFileDialog.DefaultExt = "tba";         // 既定のファイル拡張子
        }

        /// <summary>
        /// TLオープン ダイアログを初期化
        /// </summary>
        private void InitializeTLOpenFileDialog()
        {
            // Configure Open File Dialog box
            _openTLFileDialog.FileName = "";
            // Shares the load folder with the database open dialog.
            _openTLFileDialog.InitialDirectory = _setUpDataOpenDialogDirectry;
            // ファイルの一覧表示を.tbaだけにする
            _openTLFileDialog.Filter = TL_DIALOG_FILTER_STRING;
            _openTLFileDialog.RestoreDirectory = true;    // 前回開いていた現在の作業ディレクトリに復元する
            _openTLFileDialog.DefaultExt = "tba";         // 拡張子を、省略できるように設定
        }

        /// <summary>
        /// 削除メッセージの文字列を結合前の情報に置き換え
        /// </summary>
        private string ChangeDeleteMessage(string message, SqlApplyOldDatabaseSetting.RecorderCameraInfo recorderCamerainfo)
        {
            // Each placeholder in the resource text is replaced with the matching field of the
            // entry. "@UUUU" always comes from _maintenance.EquipmentLoginId rather than from the
            // entry. String.Replace removes a placeholder whose replacement is null.
            return message.Replace("@AAAA", recorderCamerainfo.recorderName)
                 .Replace("@BBBB", recorderCamerainfo.recorderCatalogName)
                 .Replace("@XXXX", recorderCamerainfo.cameraName)
                 .Replace("@YYYY", recorderCamerainfo.cameraCatalogName)
                 .Replace("@GGGG", recorderCamerainfo.groupName)
                 .Replace("@MMMM", recorderCamerainfo.mapName)
                 .Replace("@UUUU", _maintenance.EquipmentLoginId);
        }

        #region"イベントハンドラ"

        /// <summary>
        /// ロードDBデータが終了した際の処理
        /// </summary>
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The flag is cleared first so a true value from an earlier run cannot cause a reboot
            // after this one.
            _progressCompleted = false;
            // The bar closes on every completion, including a cancelled one.
            _progress.CloseProgressBar();
            
            // キャンセルされていない?
            if (!e.Cancelled)
            {
                if (_check.Result == (int)asmDef.DBMaintenanceCheckResult.Normal)
                {
                    MessageBox.Show(Properties.SettingMessageResource.MNT_MSG_TEXT_RESULT_OK, Properties.SettingMessageResource.MNT_MSG_CAPTION_RESULT_OK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // Saves (modes 1 and 4) stay on screen after success. Load, initialise and
                    // timeline load set the flag that later triggers ExceptionManager.RebootMe.
                    if (task_mode == 1 || task_mode == 4)
                    {
                        // 保存の場合
                        _progressCompleted = false;
                    }
                    else
                    {
                        _progressCompleted = true;
                    }
                }
                else if(_check.Result == (int)asmDef.DBMaintenanceCheckResult.normalWarning)
                {
                    // A warning result shows the same OK text with a warning icon and sets the
                    // reboot flag for every mode, saves included.
                    MessageBox.Show(Properties.SettingMessageResource.MNT_MSG_TEXT_RESULT_OK, Properties.SettingMessageResource.MNT_MSG_CAPTION_RESULT_OK, MessageBoxButton.OK,MessageBoxImage.Warning);
                    _progressCompleted = true;
                }
                else
                {
                    // Each known failure code maps to its own message. Codes not listed fall to
                    // default and show nothing, though the delete list is still built afterwards.
                    switch (_check.Result)
                    {
                        case (int)asmDef.DBMaintenanceCheckResult.DBDataNg:
                            MessageBox.Show(Properties.SettingMessageResource.MNT_MSG_TEXT_RESULT_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_RESULT_NG, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        case (int)asmDef.DBMaintenanceCheckResult.ServiceStopNg:
                            MessageBox.Show(Properties.SettingMessageResource.MNT_CTL_RESULT_SERVICE_STOP_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_SETTING_DATA, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        case (int)asmDef.DBMaintenanceCheckResult.ServiceStartNg:
                            MessageBox.Show(Properties.SettingMessageResource.MNT_CTL_RESULT_SERVICE_START_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_SETTING_DATA, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        case (int)asmDef.DBMaintenanceCheckResult.LogImportNg:
                            MessageBox.Show(Properties.SettingMessageResource.MNT_CTL_RESULT_LOG_IMPORT_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_SETTING_DATA, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        case (int)asmDef.DBMaintenanceCheckResult.RegistryNg:
                            MessageBox.Show(Properties.SettingMessageResource.MNT_CTL_RESULT_REGISTRY_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_SETTING_DATA, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        case (int)asmDef.DBMaintenanceCheckResult.AppVersionIf:
                            MessageBox.Show(Properties.SettingMessageResource.MNT_CTL_RESULT_VERSION_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_SETTING_DATA, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        case (int)asmDef.DBMaintenanceCheckResult.LineupNg:
                            // Business and LITEECO show the same lineup message. Any other lineup
                            // value throws, so the delete list and the rest of the completion
                            // handling do not run.
                            if (ConstantManager.Lineup == asmDef.LINE_UP_BUSINESS)
                            {
                                MessageBox.Show(Properties.SettingMessageResource.MNT_CTL_RESULT_LINEUP_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_SETTING_DATA, MessageBoxButton.OK, MessageBoxImage.Warning);
                            }
                            else if (ConstantManager.Lineup == asmDef.LINE_UP_LITEECO)
                            {
                                MessageBox.Show(Properties.SettingMessageResource.MNT_CTL_RESULT_LINEUP_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_SETTING_DATA, MessageBoxButton.OK, MessageBoxImage.Warning);
                            }
                            else
                            {
                                throw new Exception("MaintenanceInnerSaveLord._wpd_RunWorkerCompleted ★ラインナップ異常");
                            }
                            break;
                        case (int)asmDef.DBMaintenanceCheckResult.DeviceNumberNg:
                            MessageBox.Show(Properties.SettingMessageResource.MNT_CTL_RESULT_DEVICE_NUMBER_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_SETTING_DATA, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        case (int)asmDef.DBMaintenanceCheckResult.SqlServerVersionNg:
                            // DB版数が異なったらエラー
                            MessageBox.Show(Properties.SettingMessageResource.MNT_CTL_RESULT_SQLSERVER_VERSION_NG, Properties.SettingMessageResource.MNT_MSG_CAPTION_SETTING_DATA, MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        default:
                            break;
                    }
                } 
                //バックグラウンドタスク終了後に行う処理
                _wpd_RunWorkerCompletedLoad(sender,e);            
            }
        }

        /// <summary>
        /// Builds a combined text from the lists held by _maintenance, shows it in a modal window
        /// when there is any text, and finally reboots if _progressCompleted was set.
        /// </summary>
        private void _wpd_RunWorkerCompletedLoad(object sender, RunWorkerCompletedEventArgs e)
        {

            //"読み込んでよいですか"で、キャンセルした場合でも、パスは変更されているのを修正したいので、初期化
            if (_openDialog.FileName.Length > 0 && _openDialog.FileName.Length < 260)
            {
                _setUpDataOpenDialogDirectry = Path.GetDirectoryName(_openDialog.FileName);
            }

            this.Cursor = System.Windows.Input.Cursors.Arrow;

            // 削除対象情報作成
            string lastMessage = string.Empty;
            // Each target entry adds one line, with no de-duplication, using the change-target
            // template.
            if (_maintenance.GetTargetList.Count > 0)
            {
                foreach (SqlApplyOldDatabaseSetting.RecorderCameraInfo info in _maintenance.GetTargetList)
                {
                    string message = Properties.SettingMessageResource.MNT_CTL_DELETE_LIST_CHG_TARGET;
                    message = ChangeDeleteMessage(message, info);
                    lastMessage = lastMessage + message + Environment.NewLine;
                }
            }
            if (_maintenance.OtherEquipmentList.Count > 0)
            {
                List<string> linkList = new List<string>();
                foreach (SqlApplyOldDatabaseSetting.RecorderCameraInfo info in _maintenance.OtherEquipmentList)
                {
                    // 同じ連結番号が来たらとばす
                    if (!linkList.Contains(info.recorderId))
                    {
                        linkList.Add(info.recorderId);
                        string message = string.Empty;
                        if (info.recorderName == "--")
                        {
                            message = Properties.SettingMessageResource.MNT_CTL_DELETE_LIST_DEL_CAMERA;
                        }
                        else
                        {
                            message = Properties.SettingMessageResource.MNT_CTL_DELETE_LIST_DEL_RECORDER;
                        }
                        message = ChangeDeleteMessage(message, info);
                        lastMessage = lastMessage + message + Environment.NewLine;
                    }
                }
            }
            if (_maintenance.OtherEquipmentGroupList.Count > 0)
            {
                List<string> linkList = new List<string>();
                foreach (SqlApplyOldDatabaseSetting.RecorderCameraInfo info in _maintenance.OtherEquipmentGroupList)
                {
                    // グループ名とカメラの連結番号が同じ間はとばす
                    if (!linkList.Contains(info.groupName + info.recorderId))
                    {
                        linkList.Add(info.groupName + info.recorderId);
                        string message = string.Empty;
                        if (info.recorderName == "--")
                        {
                            message = Properties.SettingMessageResource.MNT_CTL_DELETE_LIST_DEL_GROUP;
                        }
                        else
                        {
                            message = Properties.SettingMessageResource.MNT_CTL_DELETE_LIST_DEL_GROUP_REC;
                        }
                        message = ChangeDeleteMessage(message, info);
                        lastMessage = lastMessage + message + Environment.NewLine;
                    }
                }
            }
            if (_maintenance.OtherEquipmentMapList.Count > 0)
            {
                List<string> linkList = new List<string>();
                foreach (SqlApplyOldDatabaseSetting.RecorderCameraInfo info in _maintenance.OtherEquipmentMapList)
                {
                    // マップ名とカメラの連結番号が同じ間はとばす
                    if (!linkList.Contains(info.mapName + info.recorderId))
                    {
                        linkList.Add(info.mapName + info.recorderId);
                        string message = string.Empty;
                        if (info.recorderName == "--")
                        {
                            message = Properties.SettingMessageResource.MNT_CTL_DELETE_LIST_DEL_MAP;
                        }
                        else
                        {
                            message = Properties.SettingMessageResource.MNT_CTL_DELETE_LIST_DEL_MAP_REC;
                        }
                        message = ChangeDeleteMessage(message, info);
                        lastMessage = lastMessage + message + Environment.NewLine;
                    }
                }
            }
            // ログインIDが無効化されていたら対象IDを出す
            if (_maintenance.EquipmentLoginIdDisableFlag)
            {
                string message = Properties.SettingMessageResource.MNT_CTL_DELETE_LIST_CHG_LOGINID;
                message = ChangeDeleteMessage(message, new SqlApplyOldDatabaseSetting.RecorderCameraInfo());
                lastMessage = lastMessage + message + Environment.NewLine;
            }
            // The window appears only if at least one line was produced. It is modal, so any
            // reboot below waits until the user closes it.
            if(!string.IsNullOrEmpty(lastMessage))
			{
                Window lastWindow = null;
                lastWindow = new MaintenanceDeleteListWindow(lastMessage);
                lastWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                lastWindow.ShowDialog();
			}
            // The restart happens only after the list window has been closed, so the user can read
            // what the load changed first.
            if (_progressCompleted)
            {
                ExceptionManager.RebootMe();
            }
        }

        /// <summary>
        /// Restores the cursor and reboots when _progressCompleted is set, with no directory update
        /// and no delete list.
        /// </summary>
        private void _wpd_RunWorkerCompletedInit(object sender, RunWorkerCompletedEventArgs e)
        {

            this.Cursor = System.Windows.Input.Cursors.Arrow;
                       
            //バックグラウンドタスク終了後に行う処理
            //アプリケーションを再起動する場合
            if(_progressCompleted)
            {
                ExceptionManager.RebootMe();
            }                       
        }

        /// <summary>
        /// Remembers the timeline open folder under the same length limit as the database load,
        /// restores the cursor, and reboots when _progressCompleted is set.
        /// </summary>
        private void _wpd_RunWorkerCompletedTLLoad(object sender, RunWorkerCompletedEventArgs e)
        {

            //"読み込んでよいですか"で、キャンセルした場合でも、パスは変更されているのを修正したいので、初期化
            if (_openTLFileDialog.FileName.Length > 0 && _openTLFileDialog.FileName.Length < 260)
            {
                _setUpDataOpenDialogDirectry = Path.GetDirectoryName(_openTLFileDialog.FileName);
            }

            this.Cursor = System.Windows.Input.Cursors.Arrow;

            if (_progressCompleted)
            {
                ExceptionManager.RebootMe();
            }
        }
        /// <summary>
        /// Forwards the reported percentage to the bar. Reports that arrive while no bar exists are
        /// dropped.
        /// </summary>
        private void _wpd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ワーカースレッドから進捗が変化したことを受け取ったとき
            if (null != _progress)
                _progress.ProgressChange(e.ProgressPercentage);
        }

        /// <summary>
        /// Forwards ordinary percentages, but treats exactly 50 as the moment to finish the save,
        /// running the local copy before the job is told to end.
        /// </summary>
        private void _wpd_ProgressChangedSave(object sender, ProgressChangedEventArgs e)
        {
            // ワーカースレッドから進捗が変化したことを受け取ったとき
            if (null != _progress)
            {
                int percentage = e.ProgressPercentage;
                if (50 == percentage)
                {
                    // 50%時点でバックグラウンドタスクを終了させる
                    if (_check.Result == (int)asmDef.DBMaintenanceCheckResult.Normal)
                    {
                        // クライアントPCに保存する
                        _maintenance.SaveDBDataLocal();

                        // Polls every 100 ms and shows _maintenance.Progress on the bar. The loop
                        // ends only when that value equals ProgressChange.Complete.
                        while (true)
                        {
                            _progress.ProgressChange(_maintenance.Progress);
                            if (_maintenance.Progress == (int)asmDef.ProgressChange.Complete)
                            {
                                break;
                            }
                            Thread.Sleep(100);
                        }
                    }
                    _check.FinishProcess(_check.Result);
                }
                else
                {
                    // Any value other than 50, including values past it, goes straight to the bar.
                    _progress.ProgressChange(percentage);
                }
            }
        }

        #endregion

        #region"TLManager再起動"

        /// <summary>
        /// TLServer再起動
        /// </summary>
        private void tLServiceReboot()
        {

            // The window that hosts this control becomes the owner of the restart window and
            // supplies its DataContext.
            Window loridWindow = Window.GetWindow(this);

            // プログレスバー初期化
            _tlProgress = new TLServiceRebootWindow();
            _tlProgress.Loaded += Window_Loaded;
            _tlProgress.Owner = loridWindow;
            _tlProgress.DataContext = loridWindow.DataContext;
            // When the owner's DataContext is an AsmWindowViewModel, the window is scaled by its
            // factors. A width of 400 with ScaleX 1.5 becomes 600.
            AsmWindowViewModel viewModel = loridWindow.DataContext as AsmWindowViewModel;
            if (null != viewModel)
            {
                _tlProgress.Width = _tlProgress.Width * viewModel.ScaleX;
                _tlProgress.Height = _tlProgress.Height * viewModel.ScaleY;
            }
            _tlProgress.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _tlProgress.ShowActivated = true;
            // The bar starts at 0. The text differs depending on whether the server is being
            // restarted or stopped.
            _tlProgress.ProgressChange(0);
            if (_isTlDisp)
            {
                _tlProgress.ProgressStringChange(Properties.SettingMessageResource.SYSTEM_SETTING_0006_0001);
            }
            else
            {
                _tlProgress.ProgressStringChange(Properties.SettingMessageResource.SYSTEM_SETTING_0006_0002);
            }

            // バックグラウンドワーカーオブジェクト作成
            _bw = new BackgroundWorker();
            // The worker is fully wired, including progress reporting, before RunWorkerAsync, so
            // its first report reaches bw_ProgressChanged.
            _bw.WorkerSupportsCancellation = true;
            _bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
            _bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            //非同期でDoWorkを呼び出す
            _bw.WorkerReportsProgress = true;
            // The worker starts before ShowDialog. ShowDialog blocks here until
            // bw_RunWorkerCompleted closes the window.
            _bw.RunWorkerAsync();

            // プログレスバーオブジェクト表示
            _tlProgress.ShowDialog();

            // 後片付け
            _tlProgress.Loaded -= Window_Loaded;
            _tlProgress = null;
            _bw = null;
        }

        /// <summary>
        /// TLManager再起動
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Depending on _isTlDisp and _tlServerActive it starts,
            // restarts or stops the timeline service, then reports 180 to the window.
            try
            {
                // TLManager起動
                if (_isTlDisp == true)
                {
                    // TLServerを再起動する。
                    if (_tlServerActive)
                    {
                        SMRemoteObjectManager.Instance.DBMaintenance.StartTimeLineServerService();
                    }
                    else
                    {
                        SMRemoteObjectManager.Instance.DBMaintenance.RestartTimeLineServerService();
                    }
                }
                else
                {
                    // TLServerを停止する。
                    SMRemoteObjectManager.Instance.DBMaintenance.StopTimeLineServerService();
                }

                _bw.ReportProgress(180);
            }
            catch (Exception err)
            {
                // Any failure from the service calls is handed to
                // ExceptionManager.Instance.ThrowException. The 180 report is then skipped, but
                // the completion handler still closes the window.
                ExceptionManager.Instance.ThrowException(err);
            }
        }

        /// <summary>
        /// TLManager再起動進捗状況
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Forwards the worker's report to the window while it exists. After cleanup sets
            // _tlProgress to null, late reports are ignored.
            if (null != _tlProgress)
            {
                _tlProgress.ProgressChange(e.ProgressPercentage);
            }
        }

        /// <summary>
        /// TLManager再起動終了処理
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //終了後の処理
            //プログレスバー終了
            if (null != _tlProgress)
            {
                // Closing the window ends the ShowDialog call in tLServiceReboot and lets its
                // cleanup run. The Dispatcher keeps both steps on the UI thread.
                _tlProgress.Dispatcher.Invoke(new Action(() =>
                {
                    _tlProgress.Close();
                }));

                //MainWindow画面を操作可能にする
                this.Dispatcher.Invoke(new Action(() =>
                {
                    //表示情報を変更
                    this.IsEnabled = true;
                }));
            }
        }

        /// <summary>
        /// Window_Loaded
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Attached only to the restart window. It switches that window's HwndTarget to
            // software rendering once the window has loaded and has a window handle.
            Window window = sender as Window;
            if (null != window)
            {
                HwndSource windowHandle = PresentationSource.FromVisual(window) as HwndSource;
                HwndTarget target = windowHandle.CompositionTarget;

                if (target.RenderMode != RenderMode.SoftwareOnly)
                {
                    target.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }
        #endregion

        #region"リソース開放"

        /// <summary>
        /// リソース開放
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed members are released, and only when they are still held. Each is
            // set to null so a second call does nothing.
            if (disposing)
            {
                if (_wpd != null)
                {
                    _wpd.Dispose();
                    _wpd = null;
                }
                if (_bw != null)
                {
                    _bw.Dispose();
                    _bw = null;
                }
            }
        }

        /// <summary>
        /// リソース開放
        /// </summary>
        public void Dispose()
        {
            // Follows the standard dispose pattern. The class declares no finalizer, and
            // SuppressFinalize keeps the usual pattern for subclasses.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
