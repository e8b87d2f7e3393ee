/*
 * Shows a grid of controller cameras whose camera numbers the user can edit, and saves those
 * numbers to the database or exports them to a CSV file. On construction the rows come from the
 * database through GetControllerCamera, with network microphones left out and VideoInsight servers
 * left out unless the VI option is licensed. IsNotEdit on each row is the error flag: cell edits
 * and the duplicate scan set and clear it, and the natural comparer sorts on it. The CSV export
 * builds its rows on the UI thread first, then hands them to a BackgroundWorker through shared
 * fields. The worker reports progress to a ProgressSetting dialog and leaves _saveError for the
 * completion handler to turn into a message.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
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
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// ControllerInnerCameraNumber.xaml の相互作用ロジック
    /// </summary>
    public partial class ControllerInnerCameraNumber
    {
        /// <summary>CU操作カメラ情報</summary>
        private Collection<ControllerCameraNumberSettingModel> _colCuOperationCameraList = new Collection<ControllerCameraNumberSettingModel>();

        /// <summary>CSV CU操作パレットカメラ情報</summary>
        private readonly Collection<ControllerCameraNumberSettingModel> _csvCuOperationCameraData = new Collection<ControllerCameraNumberSettingModel>();

        /// <summary>
        /// Backing list for the grid; its default collection view is the DataContext, and
        /// CameraNumDataGrid.Items follows that view's current sort order.
        /// </summary>
        private Collection<ControllerCameraListViewModel> _cameraList;
        /// <summary>
        /// Row count taken when the CSV rows are built; the worker divides by it to get percent
        /// progress.
        /// </summary>
        private int _csvCameraCount;
        /// <summary>
        /// CSV lines built on the UI thread before the worker starts, so that the worker never
        /// reads the grid.
        /// </summary>
        private Collection<StringBuilder> _csvData;
        private readonly Microsoft.Win32.SaveFileDialog _saveCameraDialog = new Microsoft.Win32.SaveFileDialog();
        private string _saveFileName;
        /// <summary>
        /// Written by the worker thread and read by the completion handler only after the worker
        /// has finished.
        /// </summary>
        private SaveResult _saveError;
        private const String DIALOG_FILTER_STRING = "csv files (*.csv)|*.csv";
        private string _defaultSaveFileName;
        /// <summary>
        /// Start folder for the export dialog; it is reset to the desktop each time the user saves.
        /// </summary>
        private string _controlerCameraNumberSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        private ProgressSetting _progress;
        private BackgroundWorker _bw;
        /// <summary>
        /// Outcome of the CSV write; the completion handler picks the message from it.
        /// </summary>
        private enum SaveResult
        {
            Ok=0,
            IoError,
            AccessError,
            PathError
        }

        /// <summary>
        /// MINI_NUMBER and MAX_LENGTH are the two limits passed to CheckCuOperationNumber for every
        /// validation in this class.
        /// </summary>
        private const int MINI_NUMBER = 1;
        private const int MAX_NUMBER = 99999;
        private const int MAX_LENGTH = 5;
        private const int MINI_LENGTH = 1;

        /// <summary>
        /// カメラ番号セルの編集終了
        /// </summary>
        private void CameraNumDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Assumes the editing element is a TextBox; if the cell text is empty the whole block
            // is skipped and neither number is touched.
            var textBox = e.EditingElement as TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                string textBoxText = textBox.Text;
                // Leading zeros are removed so that "007" and "7" count as the same number in the
                // duplicate scan; "000" becomes "".
                textBoxText = textBoxText.TrimStart(new char[] { '0' });
                var editItem = e.Row.Item as ControllerCameraListViewModel;
                editItem.DispCameraNum = textBoxText;
                // SetErrorColor sets error flags on this row and on any row with the same number;
                // the edit is kept in DispCameraNum even when it fails.
                if (!SetErrorColor(textBoxText, editItem))
                {
                    MessageBox.Show(SettingMessageResource.CON_CAM_MSG_NUMBER_ERROR, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    // An all-zero entry trims to "", so this guard leaves CameraNum at its
                    // previous value instead of converting an empty string.
                    if (textBoxText.Length > 0)
                        editItem.CameraNum = Convert.ToInt32(textBoxText);
                }
            }
        }

        /// <summary>
        /// sort
        /// </summary>
        private void CameraNumDataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            DataGridColumn column = e.Column;
            // The cast works because the source is a Collection<T>, which implements IList, so WPF
            // gives it a ListCollectionView that supports CustomSort.
            var view = (ListCollectionView)CollectionViewSource.GetDefaultView(_cameraList);
            // Only the display number column gets the custom order; marking the event handled
            // stops the DataGrid's own string sort.
            if (column.SortMemberPath == "DispCameraNum")
            {
                e.Handled = true;
                // A column with no sort yet starts descending; after that each click flips the
                // direction.
                var direction = ListSortDirection.Descending;
                if (column.SortDirection != null)
                {
                    direction =
                        (column.SortDirection == ListSortDirection.Ascending) ?
                        ListSortDirection.Descending : ListSortDirection.Ascending;
                }
                column.SortDirection = direction;
                // Per the ListCollectionView docs, setting CustomSort clears the SortDescriptions
                // that InitializeSetting added.
                view.CustomSort = new CameraNumNaturalComparer(direction);
            }
            else
            {
                // Dropping the comparer lets the DataGrid's default sort run for the other
                // columns, since e.Handled stays false.
                view.CustomSort = null;
            }
        }

        public ControllerInnerCameraNumber()
        {
            InitializeComponent();
            InitializeSetting();
            // 管理者ユーザ以外は「設定」ボタンを制御する。
            UserDataModel userData = null;
            // Reads the logged-on user's record; the Set button is enabled only when AdminFlag is
            // exactly 1.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(FW.Account.PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);
            if (userData.AdminFlag != 1)
                this.btnSetCameraNumber.IsEnabled = false;
        }

        /// <summary>
        /// 自動付番ボタン押されるとカメラリストの先頭から順番に付与
        /// </summary>
        private void btnAutoCameraNumber_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show(SettingMessageResource.CON_CAM_MSG_GIVING, SettingMessageResource.CON_CAM_MSG_GIVING_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                // Numbers rows in the grid's current display order, so the result follows whatever
                // sort is active: three rows become 1, 2, 3. Error flags are cleared because the
                // new numbers are unique.
                int count = 1;
                foreach (ControllerCameraListViewModel cameraData in this.CameraNumDataGrid.Items)
                {
                    cameraData.CameraNum = count;
                    cameraData.DispCameraNum = count.ToString("d");
                    cameraData.IsNotEdit = false;
                    count++;
                }
            }
        }

        /// <summary>
        /// 全クリアボタン押されるとカメラリストの番号列を全部クリアする
        /// </summary>
        private void btnAllClearCameraNumberList_Click(object sender, RoutedEventArgs e)
        {
            foreach (ControllerCameraListViewModel cameraData in this.CameraNumDataGrid.Items)
            {
                // CameraNum 0 with an empty display matches how a row loaded with
                // ControllerCameraId 0 appears.
                cameraData.CameraNum = 0;
                cameraData.DispCameraNum = string.Empty;
                cameraData.IsNotEdit = false;
            }
        }

        /// <summary>
        /// CSV形式のFormatで、カメラ一覧をcsvファイルに保存する。
        /// </summary>
        private void btnSaveCameraNumberList_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "ControllerInnerCameraNumber.btnSaveCameraNumberList_Click()");
                
            // Export is refused while any non-empty number is invalid or duplicated.
            if (!ErrorCheck())
            {
                MessageBox.Show(SettingMessageResource.CON_CAM_MSG_NUMBER_ERROR, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            if (_csvCuOperationCameraData != null)
                this._csvCuOperationCameraData.Clear();
            _csvCameraCount = 0;
            // File name and folder are reset on each save, so an earlier choice is not kept
            // between exports.
            _saveCameraDialog.FileName = _defaultSaveFileName;
            _saveCameraDialog.InitialDirectory = _controlerCameraNumberSaveDialogDirectory;
            _saveCameraDialog.Title = SettingMessageResource.COM_MSG_CAPTION_SAVE;
            // OverwritePrompt is false, so choosing an existing file gives no confirmation and the
            // writer replaces its contents.
            bool? saveDlgRstl = _saveCameraDialog.ShowDialog();
            if (saveDlgRstl == true)
            {
                // Grid items are read here on the UI thread; the worker thread only touches
                // _csvData and _saveFileName.
                _csvData = CreateCsvCollection();
                _saveFileName = _saveCameraDialog.FileName;
                using (_bw = new BackgroundWorker())
                {
                    _bw.WorkerReportsProgress = true;
                    _bw.WorkerSupportsCancellation = true;
                    _bw.RunWorkerCompleted += _wpd_RunWorkerCompleted;
                    _bw.ProgressChanged += _wpd_ProgressChanged;
                    _bw.DoWork += _wpd_DoWork;
                    _progress = new ProgressSetting();
                    // The progress dialog is owned by this control's window and is closed in the
                    // completion handler.
                    Window window = Window.GetWindow(this);
                    _progress.ShowProgressBar(window, SettingMessageResource.CON_CAMERA_PROGRESS_SAVING_DATA);
                    // RunWorkerAsync returns at once, so the write keeps going on a pool thread
                    // after the using block disposes the worker.
                    _bw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// リストの内容選択済みの場合、DBに保存し、操作画面に保存してある。
        /// </summary>
        private void btnSetCameraNumber_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "ControllerInnerCameraNumber.btnSetCameraNumber_Click()");

            // 権限チェック
            UserDataModel userData = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(FW.Account.PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);
            // Second permission check at click time; this one refuses only when AdminFlag is 0.
            if (userData.AdminFlag == 0)
            {
                // 管理者権限がない場合は保存しない
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }   
            
            if (!ErrorCheck())
            {
                MessageBox.Show(SettingMessageResource.CON_CAM_MSG_NUMBER_ERROR, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            Collection<ControllerCameraNumberSettingModel> setData = new Collection<ControllerCameraNumberSettingModel>();
            // Rows with a blank number are left out of setData, so only numbered cameras go to
            // UpdateControllerCamera.
            foreach (ControllerCameraListViewModel cameraData in this.CameraNumDataGrid.Items)
            {
                ControllerCameraNumberSettingModel model = new ControllerCameraNumberSettingModel();
                // The model created on the previous line is replaced by the row's loaded
                // CameraData, and ControllerCameraId is set on that loaded object.
                model = cameraData.CameraData;
                // DispCameraNum was checked by ErrorCheck above, so Convert.ToInt32 gets a string
                // that passed CheckCuOperationNumber.
                if (cameraData.DispCameraNum.Length > 0)
                {
                    model.ControllerCameraId = Convert.ToInt32(cameraData.DispCameraNum);
                    setData.Add(model);
                }
            }

            // After the database update, other settings views are told that controller settings
            // changed.
            ASDBRemoteObjectManager.Instance.ASDB.UpdateControllerCamera(setData);

            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Controller);
        }

        /// <summary>
        /// 起動設定
        /// </summary>
        private void InitializeSetting()
        {
            //カメラリストを生成
            _cameraList = new Collection<ControllerCameraListViewModel>();
            // The view is made before the list is filled; the SortDescriptions added below then
            // order the rows.
            var dataView = CollectionViewSource.GetDefaultView(_cameraList);
            //カメラ情報をバインド
            this.CameraNumDataGrid.DataContext = dataView;

            GetCameraNumberInfoList();

            // Initial order is number, then equipment name, then camera ID, so unnumbered rows
            // (CameraNum 0) come first.
            dataView.SortDescriptions.Add(new SortDescription("CameraNum", ListSortDirection.Ascending));
            dataView.SortDescriptions.Add(new SortDescription("EquipmentName", ListSortDirection.Ascending));
            dataView.SortDescriptions.Add(new SortDescription("CameraID", ListSortDirection.Ascending));

            // With no cameras the whole edit button panel is disabled, including export.
            if (this.CameraNumDataGrid.Items.Count == 0)
            {
                this.EditBtnStackPanel.IsEnabled = false ;
            }
            // デフォルトファイル名
            _defaultSaveFileName = ConstantManager.Instance.GetAsString("SaveCameraNumberFileName");
            InitializesSveCameraDialog();
        }

        /// <summary>
        /// 表示カメラ番号情報取得
        /// </summary>
        private void GetCameraNumberInfoList()
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "ControllerInnerCameraNumber.GetCameraNumberInfoList()");
            // カメラ番号情報の取得
            if ((ASDBRemoteObjectManager.Instance.ASDB.GetControllerCamera(ref _colCuOperationCameraList)) == 0)
            {
                // The list is rebuilt only when GetControllerCamera returns 0; any other result
                // leaves it as it was.
                _cameraList.Clear();
                foreach (var cuCameraNumber in _colCuOperationCameraList)
                {
                    //表示しているパレットに含まれるネットワークマイクか判定する
                    if (MicInfoManager.Instance.CheckNetworkMic(cuCameraNumber.EquipmentCatalogName, cuCameraNumber.EquipmentVersion))
                    {
                        continue;
                    }

                    //表示しているパレットに含まれるネットワークマイクか判定する
                    if (MicInfoManager.Instance.CheckNetworkMic(cuCameraNumber.CameraCatalogName, cuCameraNumber.CameraVersion))
                    {
                        continue;
                    }


                    // A camera stays unless its equipment is a VideoInsight server; with the VI
                    // option licensed, those servers stay too.
                    if (!CheckVIServer(cuCameraNumber.EquipmentId) || ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VI))
                    {
                        int caId = cuCameraNumber.ControllerCameraId;
                        string caIdString = string.Empty;
                        // An ID of 0 means no number is assigned and is shown as a blank cell
                        // rather than "0".
                        if (caId != 0)
                        {
                            caIdString = cuCameraNumber.ControllerCameraId.ToString("d");
                        }
                        var listItem = new ControllerCameraListViewModel
                        {
                            CameraID = cuCameraNumber.CameraId,
                            CameraNum = caId,
                            DispCameraNum = caIdString,
                            EquipmentName = cuCameraNumber.EquipmentName,
                            CameraName = cuCameraNumber.CameraName,
                            CameraData = cuCameraNumber,
                        };
                        _cameraList.Add(listItem);
                    }
                }
            }
        }

        /// <summary>
        /// VIServer存在かどうかのチェック
        /// </summary>
        private bool CheckVIServer(int equipmentID)
        {
            bool isVIS = false;
            EquipmentModel data = null;//機器の情報
            // Loads the equipment record by ID and compares its display catalog name with an
            // exact, case-sensitive match.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref data);
            if (data.DispCatalogName == "VideoInsight IP Server")
            {
                isVIS = true;
            }
            return isVIS;

        }

        /// <summary>
        /// 番号からエラー判定
        /// </summary>
        private bool SetErrorColor(string cameraNum, ControllerCameraListViewModel editItem)
        {
            var errorFlg = true;
            // A blank number is always accepted and clears this row's flag; other rows are not
            // rescanned.
            if (cameraNum == "")
            {
                editItem.IsNotEdit = false;
            }
            else
            {
                // A format or range failure flags the row, but the duplicate scan below still runs
                // and can flag more rows.
                var check = new CheckCuOperationNumber(cameraNum, MINI_NUMBER, MAX_LENGTH);
                if (!check.CheckInputData())
                {
                    errorFlg = false;
                    editItem.IsNotEdit = true;
                }
                else
                {
                    editItem.IsNotEdit = false;
                }

                // Rows are told apart by CameraID, so the edited row is never compared with
                // itself.
                foreach (ControllerCameraListViewModel cameraData in this.CameraNumDataGrid.Items)
                {
                    if (cameraData.CameraID != editItem.CameraID)
                    {
                        // The match is on display strings; both sides are already free of leading
                        // zeros, so "7" and "7" collide.
                        if (cameraData.DispCameraNum == cameraNum)
                        {
                            cameraData.IsNotEdit = true;
                            editItem.IsNotEdit = true;
                            errorFlg = false;
                        }
                        else
                        {
                            // A non-matching row has its flag cleared, so a duplicate flagged by
                            // an earlier edit is released once the clash is gone.
                            cameraData.IsNotEdit = false;
                        }
                    }
                }
            }
            // Returns false if either the format check or the duplicate scan failed.
            return errorFlg;
        }

        /// <summary>
        /// 入力されたセル内容をチェックし
        /// </summary>
        private bool ErrorCheck()
        {
            var cameraNumList = new Collection<string>();
            // Walks the rows in view order and stops at the first invalid or repeated number;
            // blank rows are skipped. For "3", "", "3" it returns false on the third row.
            foreach (ControllerCameraListViewModel cameraData in this.CameraNumDataGrid.Items)
            {
                if (cameraData.DispCameraNum != "")
                {
                    CheckCuOperationNumber check = new CheckCuOperationNumber(cameraData.DispCameraNum, MINI_NUMBER, MAX_LENGTH);
                    if (check.CheckInputData())
                    {
                        if (!cameraNumList.Contains(cameraData.DispCameraNum.ToString()))
                        {
                            cameraNumList.Add(cameraData.DispCameraNum);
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
        /// Save CU操作CSVファイル保存確認ダイアログ
        /// </summary>
        private void InitializesSveCameraDialog()
        {
            _saveCameraDialog.FileName = _defaultSaveFileName;
            _saveCameraDialog.InitialDirectory = _controlerCameraNumberSaveDialogDirectory;
            // No overwrite prompt; DefaultExt adds ".csv" when the user types a name without an
            // extension.
            _saveCameraDialog.OverwritePrompt = false;
            _saveCameraDialog.Filter = DIALOG_FILTER_STRING;
            _saveCameraDialog.DefaultExt = "csv";
        }

        /// <summary>
        /// CU操作CSVファイルのデータを作成
        /// </summary>
        private Collection<StringBuilder> CreateCsvCollection()
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "ControllerInnerCameraNumber.CreateCsvCollection()");
            var csvData = new Collection<StringBuilder>();
            // Taken from the same Items collection that the loop walks, so the divisor matches the
            // number of lines.
            _csvCameraCount = CameraNumDataGrid.Items.Count;
            foreach (ControllerCameraListViewModel cameraData in this.CameraNumDataGrid.Items)
            {
                StringBuilder oneRowData = new StringBuilder();
                // Each line is number, equipment name and camera name joined by commas with no
                // quoting, e.g. "1,Encoder,Cam1"; a blank number gives a line starting with a
                // comma.
                oneRowData.Append(cameraData.DispCameraNum);
                oneRowData.Append(",");
                oneRowData.Append(cameraData.EquipmentName);
                oneRowData.Append(",");
                oneRowData.Append(cameraData.CameraName);
                csvData.Add(oneRowData);
            }
            return csvData;
        }

        /// <summary>
        /// 保存中進度処理
        /// </summary>
        private void _wpd_DoWork(object sender, DoWorkEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "ControllerInnerCameraNumber._wpd_DoWork()");
            // Fixed one-second pause before writing, while the progress dialog is already visible.
            System.Threading.Thread.Sleep(1000);
            int readCount;
            // The outer catches cover opening the file; PathTooLongException derives from
            // IOException, so it must be caught before the IOException clause to give PathError.
            try
            {
                _saveError = SaveResult.Ok;
                // open file
                System.Text.Encoding enc = System.Text.Encoding.Default;
                System.IO.StreamWriter csvFile = null;
                readCount = 0;
                // Progress 0 is reported before the file is opened, so the bar starts empty even
                // if opening fails.
                _bw.ReportProgress(readCount);
                // Encoding.Default uses the system's default code page, and false for append
                // replaces an existing file.
                csvFile = new System.IO.StreamWriter(_saveFileName, false, enc);
                foreach (StringBuilder oneLineData in _csvData)
                {
                    // キャンセル確認
                    if (_bw.CancellationPending)
                    {
                        e.Cancel = true;
                        // On cancel the file is closed with only the lines written so far, and
                        // e.Cancel tells the completion handler to show the cancel message.
                        csvFile.Close();
                        csvFile.Dispose();
                        csvFile = null;
                        return;
                    }
                    try
                    {
                        // Save
                        csvFile.WriteLine(oneLineData.ToString());
                        csvFile.Flush();
                    }
                    catch (System.IO.IOException ex)
                    {
                        APLog.Print("ControllerInnerCameraNumber._wpd_DoWork()", APLog.LogLevel.Detail, ex.Message);
                        _saveError = SaveResult.IoError;
                        csvFile.Close();
                        csvFile.Dispose();
                        csvFile = null;
                        return;
                    }
                    readCount++;
                    // Progress is computed inside the loop, so an empty list never divides by
                    // zero; with three rows it reports 33, 66, 100.
                    _bw.ReportProgress((int)((readCount * 100.0) / _csvCameraCount));
                }
                // プログレスバーが 100％に達するように
                _bw.ReportProgress(100);

                // close file
                csvFile.Close();
                csvFile.Dispose();
                csvFile = null;
                Console.WriteLine("Output log is END!");
            }
            catch (UnauthorizedAccessException ex)
            {
                APLog.Print("ControllerInnerCameraNumber._wpd_DoWork()", APLog.LogLevel.Detail, ex.Message);
                _saveError = SaveResult.AccessError; 
            }
            catch (System.IO.PathTooLongException ex)
            {
                APLog.Print("ControllerInnerCameraNumber._wpd_DoWork()", APLog.LogLevel.Detail, ex.Message); 
                _saveError = SaveResult.PathError; 
            }
            catch (System.IO.IOException ex)
            {
                APLog.Print("ControllerInnerCameraNumber._wpd_DoWork()", APLog.LogLevel.Detail, ex.Message); 
                _saveError = SaveResult.IoError; 
            }
        }       

        /// <summary>
        /// 後続の処理があれば記述
        /// 保存でエラーが発生したら、メッセージを表示
        /// </summary>
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "ControllerInnerCameraNumber._wpd_RunWorkerCompleted()");
            // A cancelled run shows only the cancel message and returns before the error switch
            // and the CloseProgressBar call.
            if (e.Cancelled)
            {
                if (e.Error != null)
                {
                    // An exception from DoWork is rethrown here on the UI thread only on the
                    // cancelled path.
                    throw e.Error;
                }
                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SAVE_CANCELED,
                                SettingMessageResource.COM_MSG_CAPTION_SAVE_CANCELED,
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // _saveError still holds the value the worker left, which is Ok when no caught
            // exception happened.
            switch (_saveError)
            {
                case (SaveResult.Ok):
                    break;

                // I/O and access failures share the same message; a path that is too long gets its
                // own text.
                case (SaveResult.IoError):
                    MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED,
                        SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR,
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    break;

                case (SaveResult.AccessError):
                    MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SAVE_FAILED,
                        SettingMessageResource.COM_MSG_CAPTION_SAVE_FILE_ERR,
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    break;

                case (SaveResult.PathError):
                    MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_FILE_PASS_ERROR,
                        SettingMessageResource.COM_MSG_CAPTION_SAVE_ERROR, 
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
            }
            // Closes the progress dialog opened in the save click handler after any error message
            // is dismissed.
            _progress.CloseProgressBar();
        }

        /// <summary>
        /// 保存中進捗表示
        /// </summary>
        private void _wpd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Guarded because _progress is only created when an export starts; BackgroundWorker
            // raises this event on the UI thread.
            if (_progress != null)
            {
                _progress.ProgressChange(e.ProgressPercentage);
            }
        }
    }

    /// <summary>
    /// Orders rows for the display number column: valid numbers by value, then blanks, then flagged
    /// rows; descending reverses all of it.
    /// </summary>
    public class CameraNumNaturalComparer : IComparer
    {
        private ListSortDirection _direction;

        public CameraNumNaturalComparer(ListSortDirection direction)
        {
            _direction = direction;
        }

        public int Compare(Object origin, Object destination)
        {
            int d;
            // The sign factor d turns the ascending result into descending without a second
            // comparison.
            if (_direction == ListSortDirection.Ascending)
            {
                d = 1;
            }
            else
            {
                d = -1;
            }

            // Both arguments must be ControllerCameraListViewModel rows, which is all the view
            // holds.
            var originVModel = (ControllerCameraListViewModel)origin;
            var destinationVModel = (ControllerCameraListViewModel)destination;

            int originKeyType;
            // Ranks each row: 3 for a flagged row, 2 for a blank number, 1 for a valid number.
            if (originVModel.IsNotEdit)
            {
                originKeyType = 3;
            }
            else if (originVModel.DispCameraNum == string.Empty)
            {
                originKeyType = 2;
            }
            else
            {
                originKeyType = 1;
            }

            int destinationeKeyType;
            if (destinationVModel.IsNotEdit)
            {
                destinationeKeyType = 3;
            }
            else if (destinationVModel.DispCameraNum == string.Empty)
            {
                destinationeKeyType = 2;
            }
            else
            {
                destinationeKeyType = 1;
            }

            // Numbers are compared only when both rows are valid; otherwise the ranks decide, so a
            // valid 500 still comes before a blank row.
            if (originKeyType == 1 && destinationeKeyType == 1)
            {
                originKeyType = originVModel.CameraNum;
                destinationeKeyType = destinationVModel.CameraNum;
            }

            // Subtraction stays in range because the ranks are 1 to 3 and stored numbers are
            // small. For ascending 2 and 5: 1 × (2 − 5) = −3, so 2 comes first.
            return d * (originKeyType - destinationeKeyType);
        }
    }
}
