/*
 * Lists equipment in a WPF DataGrid. The grid holds a master row kept at index 0, rows loaded from
 * the registered and offline tables by SetRegisteredDevice, and devices found by a timed network
 * search, which DgrDeviceUpdate appends after the completion handler filters them. Checked rows
 * feed batch actions chosen in a combo box (offline add, edit, delete, IP change), a connection
 * check, and the camera-registration delegate. User names and passwords entered on the master row
 * are copied to checked rows, and recorder rows are counted against a licence maximum. Searches,
 * checks and IP changes report through the progress view held in _progress, and the IP-change
 * worker blocks on an AutoResetEvent that the completion callbacks set.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.AdminConsole.PSSSDK;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using WindowsFormsMessageBox = System.Windows.Forms.MessageBox;
using WindowsFormsMessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using WindowsFormsMessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using WindowsFormsDialogResult = System.Windows.Forms.DialogResult;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// Interaction logic for AdvancedSettingInnerAddDevice.xaml
    /// </summary>
    public partial class AdvancedSettingInnerAddDevice : UserControl
    {
        /// <summary>
        /// MACAddressの文字列の長さ
        /// </summary>
        private const int MAC_ADDRESS_LENGTH = 12;
        /// <summary>
        /// コレクションフィールド名
        /// </summary>
        private const string COL_NAME_USERNAME = "UserName";
        /// <summary>
        /// Recorderライセンス最大数
        /// </summary>
        private const int LICENCE_RECORDER_COUNT = 100;
        /// <summary>
        /// 既定カメラ番号
        /// </summary>
        private const int DEFAULT_CAMERA_NUM = 1;
        /// <summary>
        /// 機器種別(カメラ)
        /// </summary>
        private const byte EQUIPMENT_TYPE_CAMERA = 1;
        /// <summary>
        /// 一括処理コンボボックス項目
        /// </summary>
        private static readonly string CBO_ITEM_OFFLINE_ADD = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0024;  //オフラインで追加
        /// <summary>
        /// Texts of the batch-operation combo items. The constructor adds them to a DataTable in
        /// this order with values 0 to 3. cboVariousOperation_ItemSelected switches on those values
        /// converted to strings, so changing the order changes which action each text starts.
        /// </summary>
        private static readonly string CBO_ITEM_EDIT = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0025; //編集
        private static readonly string CBO_ITEM_DELETE = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0026; //削除
        private static readonly string CBO_ITEM_IP_SETTING = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0027; //IPアドレス設定

        #region フィールド
        /// <summary>
        /// 機器一覧情報リスト
        /// </summary>
        private ObservableCollection<EquipmentSettingDataModel> _eqSettingViewModelList = new ObservableCollection<EquipmentSettingDataModel>();

        /// <summary>
        /// Progress text shown while a device search runs. StartDeviceDetection passes it to
        /// ShowProgressBar for both the button search and the IP-change search.
        /// </summary>
        private readonly string SEARCH_MESSAGE = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0022;
        /// <summary>
        /// Progress text shown while BtnConnection_Click waits for the connection check to finish.
        /// </summary>
        private readonly string GET_EQUIPMENT_INFO_MESSAGE = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0023;

        /// <summary>
        /// 機器検索
        /// </summary>
        private DeviceData[] _detectedDeviceArray;
        /// <summary>
        /// IP変更デバイスリスト
        /// </summary>
        private List<EquipmentSettingDataModel> _changeIPAddressDeviceList = new List<EquipmentSettingDataModel>();
        /// <summary>
        /// 機器カタログ一覧取得
        /// </summary>
        private EquipmentCatalogListSetting _eqCatalogListSetteing = new EquipmentCatalogListSetting();
        /// <summary>
        /// 実機反映待機
        /// </summary>
        private AutoResetEvent _lockEventChangeIPAddress = new AutoResetEvent(false);
        /// <summary>
        /// プログレスバー
        /// </summary>
        private EquipmentProgressView _progress;
        /// <summary>
        /// TLプログレスバー
        /// </summary>
        private TLServiceRebootWindow _timeLineProgress;
        /// <summary>
        /// 機器検索クラス
        /// </summary>
        private EquipmentDetection _eqDetection = EquipmentDetection.Instance;
        /// <summary>
        /// 本体ウィンドウ
        /// </summary>
        private Window _window;
        /// <summary> カメラ登録に遷移するデリゲート </summary>
        private GoToCameraRegistDisplay _delegateGoToCameraRegistDisplay;
        /// <summary> "機器設定"に戻るデリゲート </summary>
        private TabItems.ItemContents.SettingContent.FinishEquipmentSetting _delegateBackEquipmentSetting;
        /// <summary> 全選択チェックボックス編集中 </summary>
        private bool _isAllCheckEdit = false;
        /// <summary> 1行チェックボックス編集中 </summary>
        private bool _isGridCheckEdit = false;
        /// <summary> 管理侑アカウント名 </summary>
        private string _AllUserName = string.Empty;
        /// <summary> 管理侑パスワード </summary>
        private string _NewPassword = string.Empty;
        /// <summary>
        /// Backing field of NeedChildReboot; nothing in this class reads or sets it except through
        /// that property.
        /// </summary>
        private bool _needChildReboot;
        /// <summary> IP変更用BackgroundWorker </summary>
        private BackgroundWorker _bw;

        /// <summary> プレビュー対象機器のMACアドレス </summary>
        private string _PreviewTarget = string.Empty;

        /// <summary> 保持 </summary>        
        private System.Windows.Media.Brush _PasswordForeGround;
        /// <summary> 保持 </summary>        
        private System.Windows.Media.FontFamily _PasswordFontFamily;

        /// <summary> ライセンス数取得用 </summary>
        private int _RecorderCount = 0;
        /// <summary>
        /// Recorder licence ceiling. It starts from the "MaxRecorder" constant and is then passed
        /// by reference to the licence manager, which may replace it.
        /// AllSelectCheckBox_CheckChanged, GridCheckBox_CheckCheanged, DgrDeviceUpdate and
        /// OffLineSetting compare _RecorderCount with it to decide whether a recorder row may stay
        /// checked.
        /// </summary>
        private int _LicenceRecorderMax = 0;

        /// <summary> カメラ登録に遷移するデリゲート定義 </summary>
        public delegate void GoToCameraRegistDisplay(List<EquipmentSettingDataModel> eqModelList, List<EquipmentSettingDataModel> eqAllList);

        /// <summary> コンストラクタ </summary>
        public AdvancedSettingInnerAddDevice()
        {
            // Must run first, because the combo box, buttons, grid and SearchTime used below are
            // the named elements it creates.
            InitializeComponent();

            // Items source for the batch combo: a "Text" column for display and an integer "Value"
            // column. Because SelectedValuePath is "Value", SelectedValue later returns the boxed
            // int, which the selection handler turns into "0" to "3" with ToString.
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            dt.Rows.Add(CBO_ITEM_OFFLINE_ADD, 0);
            dt.Rows.Add(CBO_ITEM_EDIT, 1);
            dt.Rows.Add(CBO_ITEM_DELETE, 2);
            dt.Rows.Add(CBO_ITEM_IP_SETTING, 3);
            cboVariousOperation.DisplayMemberPath = "Text";
            cboVariousOperation.SelectedValuePath = "Value";
            cboVariousOperation.ItemsSource = dt.AsDataView();
            // Starts with the edit action (value 1) selected.
            cboVariousOperation.SelectedValue = 1;

            // Button, grid and text-input handlers are attached here. The grid's
            // CurrentCellChanged drives the preview image, and SearchTime's PreviewTextInput
            // limits the search time to two digits.
            BtnSearch.Click += btnSearch_Click;
            BackBtn.Click += new RoutedEventHandler(BackBtn_Click);
            NextBtn.Click += new RoutedEventHandler(NextBtn_Click);
            BtnConnection.Click += new RoutedEventHandler(BtnConnection_Click);
            DeviceDataGrid.CurrentCellChanged += DeviceDataGrid_CurrentCellChanged;
            SearchTime.PreviewTextInput += SearchTime_PreviewTextInput;

            // The grid is bound to the ObservableCollection instance held in
            // _eqSettingViewModelList. DataGridSortingHandler swaps in a new instance and rebinds,
            // so other code must read the field each time instead of keeping its own reference to
            // the collection.
            this.DeviceDataGrid.ItemsSource = _eqSettingViewModelList;
            // Sorting is done by hand in DataGridSortingHandler so that the master row can be
            // taken out, the rest ordered, and the master put back at index 0.
            this.DeviceDataGrid.Sorting += new System.Windows.Controls.DataGridSortingEventHandler(this.DataGridSortingHandler);
            // These two handlers style the password editor when a template cell enters edit mode.
            // When an edit ends, they copy master-row user names or passwords to the checked rows.
            DeviceDataGrid.PreparingCellForEdit += Cell_Edit;
            DeviceDataGrid.CellEditEnding += Cell_Editend;

            // CheckedTimeSyncCheckBox does its work only while this flag is true. It clears the
            // flag during its own row updates so that check events caused by them are ignored.
            EnableEventTimeSyncChecked = true;

            /// ライセンス読み込み
            _LicenceRecorderMax = ConstantManager.Instance.GetAsInt("MaxRecorder");
            // The three independent-device maxima are read and handed to the licence manager
            // together with the recorder maximum. Only the recorder value is kept in a field;
            // these locals go out of scope when the constructor returns.
            int licMaxIndependenceCameraCount = ConstantManager.Instance.GetAsInt("MaxIndependenceCamera");
            int licMaxIndependenceEncoderCount = ConstantManager.Instance.GetAsInt("MaxIndependenceEncoder");
            int licMaxIndependenceNetworkMicCount = ConstantManager.Instance.GetAsInt("MaxIndependenceNetworkMic");
            // Each argument is passed by reference so the licence manager can overwrite a
            // configured maximum with a value from the registered option keys.
            LicenceKeyManage.Instance.GetOptionInfoCountFromRegistKeyInfoOptionList(ref _LicenceRecorderMax,
                                                                        ref licMaxIndependenceCameraCount,
                                                                        ref licMaxIndependenceEncoderCount,
                                                                        ref licMaxIndependenceNetworkMicCount);
        }

        /// <summary>
        /// "機器設定"に戻る デリゲート
        /// </summary>
        public TabItems.ItemContents.SettingContent.FinishEquipmentSetting DelegateBackEquipmentSetting
        {
            get
            {
                return _delegateBackEquipmentSetting;
            }
            set
            {
                _delegateBackEquipmentSetting = value;
            }
        }

        /// <summary>
        /// Called by NextBtn_Click with the checked non-master rows and with all non-master rows.
        /// While it is null, pressing Next only disables the button.
        /// </summary>
        public GoToCameraRegistDisplay DelegateGoToCameraRegistDisplay
        {
            get
            {
                return _delegateGoToCameraRegistDisplay;
            }
            set
            {
                _delegateGoToCameraRegistDisplay = value;
            }
        }

        /// <summary>
        /// Same field that SetRegisteredDevice and StartDeviceDetection assign. It is the owner of
        /// the dialogs, the source of the DataContext and scale factors passed to them, and the
        /// window over which ShowProgressBar centres the progress view.
        /// </summary>
        public Window ParentWindow
        {
            get
            {
                return _window;
            }
            set
            {
                _window = value;
            }
        }
        #endregion

        /// <summary>
        /// Only stored and returned here; no method in this class reads or sets the flag.
        /// </summary>
        public bool NeedChildReboot
        {
            get
            {
                return _needChildReboot;
            }
            set
            {
                _needChildReboot = value;
            }

        }

        /// <summary> 時刻同期チェックボックスイベント有効フラグ </summary>
        public bool EnableEventTimeSyncChecked { get; set; }

        /// <summary>
        /// デリゲート定義 画面描画後処理
        /// </summary>
        /// <param name="cont"></param>
        protected override void OnRender(DrawingContext cont)
        {
            // OnRender can run many times. Removing the handler before adding it keeps exactly one
            // ItemSelected subscription, so one combo selection starts one batch action.
            cboVariousOperation.ItemSelected -= cboVariousOperation_ItemSelected;
            cboVariousOperation.ItemSelected += cboVariousOperation_ItemSelected;
            // Default foreground and font for password editors, taken from resources and from
            // SearchTime. Cell_Edit applies them to the PasswordBox, and Pass_Gotfocus can replace
            // them with the values of a focused cell.
            _PasswordForeGround = ResourceAssistant.GetResources("ASMSelectedForegroundBrush") as System.Windows.Media.Brush;
            _PasswordFontFamily = SearchTime.FontFamily;
        }

        #region イベントハンドラ
        /// <summary>
        /// 機器検出ボタン、ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Starts a search with the callbacks for the normal list. The progress view is modal,
            // so once the search has started this call returns only after the view is closed,
            // which DeviceDetection_CompletedEvent does.
            this.StartDeviceDetection(this._window, this.DeviceDetectionProgress_ChangedEvent, this.DeviceDetection_CompletedEvent);
        }

        /// <summary>
        /// 戻る ボタン、ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackBtn_Click(object sender, RoutedEventArgs e)
        {
            // Without a delegate the Back button does nothing.
            if (_delegateBackEquipmentSetting != null)
            {
                _delegateBackEquipmentSetting();
            }
        }

        /// <summary>
        /// 実機反映（カメラ登録へ） ボタン、ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextBtn_Click(object sender, RoutedEventArgs e)
        {
            // Disabled before handing over so a second click cannot start another transition.
            // NoticeCompletedGoToCameraRegistScreen or the end of a search enables it again.
            NextBtn.IsEnabled = false;
            if (_delegateGoToCameraRegistDisplay != null)
            {
                // GetEquipmentInfoList reads the grid's current item order and leaves out the
                // master row. Both lists passed on therefore follow the on-screen sort and contain
                // device rows only.
                List<EquipmentSettingDataModel> eqAllList = GetEquipmentInfoList();
                List<EquipmentSettingDataModel> eqCheckedList = eqAllList.Where(data => data.IsChecked).ToList();

                _delegateGoToCameraRegistDisplay(eqCheckedList, eqAllList);
            }

        }

        /// <summary>
        /// 接続確認 ボタンハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConnection_Click(object sender, RoutedEventArgs e)
        {
            // Only checked device rows are tested; the master row never reaches the check because
            // GetEquipmentInfoList drops it.
            List<EquipmentSettingDataModel> eqAllList = GetEquipmentInfoList();
            List<EquipmentSettingDataModel> eqCheckedList = eqAllList.Where(data => data.IsChecked).ToList();

            // With nothing checked, no worker is created and no progress view appears.
            if (eqCheckedList.Count <= 0)
            {
                return;
            }

            /// 接続確認処理実行
            BackgroundWorker bw = new BackgroundWorker();
            // Progress reports from the check move the bar through bw_ProgressChanged.
            // eventCompletedCheckDeviceConnection writes the per-row results and closes the bar.
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += eventCompletedCheckDeviceConnection;
            // The worker is handed to EquipmentCatalogListSetting, which runs the check. The
            // completion handler expects e.Result to be the list of checked rows with DeviceStatus
            // filled in. The progress view shown next is modal and stays up until that handler
            // closes it.
            _eqCatalogListSetteing.CheckDeviceConnection(bw, eqCheckedList);

            ///プログレスバー表示
            ShowProgressBar(GET_EQUIPMENT_INFO_MESSAGE);

        }

        /// <summary>
        /// 時刻同期設定ボタンハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSyncSetting_Click(object sender, RoutedEventArgs e)
        {
            // SelectedItem is null when nothing is selected, and then no dialog opens.
            EquipmentSettingDataModel eqsetItem = this.DeviceDataGrid.SelectedItem as EquipmentSettingDataModel;

            if (eqsetItem != null)
            {
                // The dialog starts from the row's current time-sync settings. The row keeps its
                // old settings unless the user confirms.
                TimeSynchronizationWindow window = new TimeSynchronizationWindow(eqsetItem.TimeSyncSettingInfo);
                window.Owner = this._window;
                window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                window.ShowDialog();
                if (window.DialogResult == true)
                {
                    eqsetItem.TimeSyncSettingInfo = window.TimeSyncSettingInfo;
                }
            }
        }

        /// <summary>
        /// DataGrid カレント行選択eventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceDataGrid_CurrentCellChanged(object sender, EventArgs e)
        {

            // Deferred with BeginInvoke so that SelectedItem already reflects the new current cell
            // when it is read. The lambda is async: the snapshot is fetched off the UI thread, and
            // the rest continues on the dispatcher.
            this.Dispatcher.BeginInvoke(new Action(async () =>
            {
                if (DeviceDataGrid.SelectedItem != null)
                {
                    EquipmentSettingDataModel targetData = DeviceDataGrid.SelectedItem as EquipmentSettingDataModel;

                    // The master row holds only shared credentials, so selecting it leaves the
                    // preview untouched.
                    if (targetData.IsMaster)
                    {
                        return;
                    }

                    txtImageIPAddress.Text = targetData.IpAddress;
                    txtImageEquipmentTitle.Text = targetData.CameraName;
                    // Records which row this request belongs to. Selecting another row while the
                    // snapshot is being fetched overwrites it, and the check after the await then
                    // drops the older result.
                    _PreviewTarget = targetData.MacAddress;

                    NoPreviewText.Visibility = Visibility.Hidden;

                    // The old image is cleared at once so a previous device's picture is not shown
                    // while the new one loads.
                    PreviewCanvas.Source = null;
                    System.Drawing.Bitmap bmp = null;
                    // OffLineの時は処理しない
                    if (!targetData.OffLineFlag)
                    {
                        // Offline rows are never contacted; bmp stays null and the "no preview"
                        // text is shown instead. For online rows the snapshot request uses the
                        // row's address, HTTP port, type, model, credentials and SSL flag.
                        await Task.Run(() =>
                        {
                            bmp = ImageAssistant.GetSnapshotForEquipmentSetting(targetData.IpAddress, targetData.HttpPort, targetData.EquipmentType, targetData.ModelName, targetData.UserName, targetData.Password, targetData.SslFlag);
                        });
                    }
                    // Example: the user selects row A, then row B before A's snapshot returns. B's
                    // handler has already set _PreviewTarget to B's MAC, so A's continuation finds
                    // a mismatch and returns without touching the preview.
                    if (_PreviewTarget != targetData.MacAddress)
                    {
                        return;
                    }
                    if (bmp != null)
                    {
                        try
                        {
                            NoPreviewText.Visibility = Visibility.Hidden;
                            PreviewCanvas.Source = null;
                            // Converted to a JPG-backed image for the Image control. The GDI
                            // bitmap is disposed in finally whether or not the conversion throws.
                            PreviewCanvas.Source = ImageAssistant.ConvertBitmapToBitmapImage(bmp, ImageAssistant.ConvertImageFormat.JPG);
                        }
                        finally
                        {
                            if (bmp != null)
                            {
                                bmp.Dispose();
                                bmp = null;
                            }
                        }
                    }
                    else
                    {
                        // Reached both for offline rows and for snapshots that came back null.
                        PreviewCanvas.Source = null;
                        NoPreviewText.Visibility = Visibility.Visible;
                    }
                }
            }));
        }

        /// <summary>
        /// 検索時間入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchTime_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            bool ignore = false;
            // Builds the text the box would hold by appending the typed characters to the current
            // text. Caret position and selection are not taken into account.
            string text = this.SearchTime.Text + e.Text;

            int intValue = 0;
            if (int.TryParse(text, out intValue) == true)
            {
                ignore = false;
            }
            else
            {
                ignore = true;
            }

            // Input is accepted only if that text parses as an int and has at most two characters.
            // Example: "1" then "5" gives "15", accepted; typing "0" next gives "150", rejected by
            // length; "a" or "-" alone fails the parse. The 5 to 30 range is enforced later by
            // CheckDeviceDetectTime.
            if (text.Length > 2)
            {
                ignore = true;
            }

            e.Handled = ignore;
        }

        /// <summary>
        /// 一括処理選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboVariousOperation_ItemSelected(object sender, RoutedEventArgs e)
        {
            // SelectedValue is the int from the DataTable's Value column, so the cases compare its
            // string form. An unexpected value falls to default and does nothing.
            string val = cboVariousOperation.SelectedValue.ToString();

            switch (val)
            {
                case "0": //オフラインで追加
                    #region オフラインで追加
                    this.OffLineSetting();
                    #endregion
                    break;
                case "1": //編集
                    #region 編集
                    this.EditSetting();
                    #endregion
                    break;
                case "2": //削除
                    #region 削除
                    this.SelectedItemDelete();
                    #endregion
                    break;
                case "3": //IPアドレス設定
                    #region IPアドレス設定
                    this.IpAddressSetting();
                    #endregion
                    break;
                default: //Nothing
                    break;
            }
        }

        /// <summary>
        /// Event Processin of Progress Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The field is null until the first ShowProgressBar call, so reports arriving before
            // that are dropped.
            if (this._progress != null)
            {
                this._progress.ProgressChange(e.ProgressPercentage);
            }
        }

        /// <summary>
        /// Event Processin of Device Detection Complete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            /// プログレスバーを消す
            this.CloseProgressBar();

            /// 機器設定一覧情報リストを取得
            List<EquipmentSettingDataInfo> infolist = _eqCatalogListSetteing.EqSettingInfoList;

            /// 確認ダイアログのみを１回だけ表示するためのフラグ
            bool isFirstvalueChange = true;

            /// Modeを変え無い制御for UDPコマンドを受けてきたかを判定するフラグ
            bool isFirstvalueChange2 = false;

            // Compares the catalogue list from EquipmentCatalogListSetting with the grid rows. A
            // row matches an entry by MAC or, if the row is offline, by IP address. At the first
            // match whose IP, HTTP port, non-zero FTP port or version differs, the user is asked
            // once. After OK, that row and every row matched later are overwritten; Cancel leaves
            // all rows unchanged.
            if (_eqCatalogListSetteing.EqSettingInfoList != null)
            {
                #region UDPコマンド送信時に値変更があれば設定値を再表示
                foreach (EquipmentSettingDataInfo nodeinfo in infolist)
                {
                    foreach (EquipmentSettingDataModel callnode in _eqSettingViewModelList)
                    {
                        //Modelの検索(OffLine含む)
                        if (callnode.MacAddress == nodeinfo.RecorderInfo.MacAddress ||  //実機一覧の場合はMacで検索する
                            callnode.OffLineFlag && callnode.IpAddress == nodeinfo.RecorderInfo.IPAddress)//委譲機一覧の場合はOffLineだったらIPで検索する
                        {
                            #region UDPコマンド送信後値変更された場合に表示を再設定
                            // Stays true only until the first differing match. After that the
                            // dialog is not shown again in this call, whatever the answer was.
                            if (isFirstvalueChange)
                            {
                                ///接続情報が異なる場合は確認、キャンセル時は処理を終了
                                if (nodeinfo.RecorderInfo.IPAddress != callnode.IpAddress
                                || nodeinfo.RecorderInfo.HttpPortNo != callnode.HttpPort
                                || nodeinfo.RecorderInfo.FtpPortNo != 0 && (nodeinfo.RecorderInfo.FtpPortNo != callnode.FtpPort)
                                || nodeinfo.RecorderInfo.VersionNo != callnode.Version
                                   )
                                {
                                    if (WindowsFormsMessageBox.Show(SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0019,
                                        SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0020,
                                        WindowsFormsMessageBoxButtons.OKCancel,
                                        WindowsFormsMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                                    {
                                        isFirstvalueChange2 = true;
                                    }

                                    isFirstvalueChange = false;
                                }

                            }

                            //変えてOKと言われている場合は機器設定情報を再設定
                            if (isFirstvalueChange2)
                            {
                                #region 機器設定情報再設定

                                // Catalogue data and mic mappings are copied whole. Each displayed
                                // field below is replaced only where it differs.
                                callnode.RecorderInfo = nodeinfo.RecorderInfo;
                                callnode.DicChMicModel = nodeinfo.DicChMicModel;
                                callnode.DicMicChannelCh = nodeinfo.DicMicChannelCh;
                                callnode.PcMORInfoList = nodeinfo.PcMORInfoList;

                                //IPアドレス
                                if (nodeinfo.RecorderInfo.IPAddress != callnode.IpAddress)
                                {
                                    callnode.IpAddress = nodeinfo.RecorderInfo.IPAddress;
                                }

                                //HTTPボート
                                if (nodeinfo.RecorderInfo.HttpPortNo != callnode.HttpPort)
                                {
                                    callnode.HttpPort = nodeinfo.RecorderInfo.HttpPortNo;
                                }

                                //FTPボート
                                if (nodeinfo.RecorderInfo.FtpPortNo != 0 && (nodeinfo.RecorderInfo.FtpPortNo != callnode.FtpPort))
                                {
                                    // An FTP port of 0 in the catalogue counts as unknown, so the
                                    // row keeps its own value. For example, catalogue 0 and row 21
                                    // leaves 21.
                                    callnode.FtpPort = nodeinfo.RecorderInfo.FtpPortNo;
                                }

                                //Verを毎回更新する
                                if (nodeinfo.RecorderInfo.VersionNo != callnode.Version)
                                {
                                    callnode.Version = nodeinfo.RecorderInfo.VersionNo;
                                }

                                // OffLineの場合はすべて取得
                                if (callnode.OffLineFlag)
                                {
                                    // An offline row adopts the detected MAC and model and is then
                                    // marked online, so later lookups match it by MAC instead of
                                    // IP.
                                    callnode.MacAddress = nodeinfo.RecorderInfo.MacAddress;
                                    string[] typeName = nodeinfo.RecorderInfo.DispCatalogName.Split('-');

                                    // Keeps the text after the last '-' of the catalogue name. For
                                    // "AA-BB-CC" the model becomes "CC", and a name without '-' is
                                    // kept whole.
                                    callnode.ModelName = typeName[typeName.Length - 1];
                                    callnode.OffLineFlag = false;
                                }
                                #endregion
                            }

                            #endregion
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Process the result
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eventCompletedCheckDeviceConnection(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null result leaves every row as it was; the bar is closed in either case.
            if (e.Result != null)
            {
                // Each row's DeviceStatus becomes a result message. Success clears the text and
                // the error colour, each known error code gets its own message, and any other
                // status falls to a generic message. Every non-success status sets ErrorColor.
                List<EquipmentSettingDataModel> list = e.Result as List<EquipmentSettingDataModel>;
                foreach (EquipmentSettingDataModel row in list)
                {
                    if (row.DeviceStatus == DeviceStatus.UDP_ERROR_CODE_0) //errorコードなし
                    {
                        row.Result = string.Empty;
                        row.ErrorColor = false;
                    }
                    else if (row.DeviceStatus == DeviceStatus.LOGIN_ID_ERROR_CODE_5) //ログインID・パスワードが異なる場合
                    {
                        row.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0032;
                        row.ErrorColor = true;
                    }
                    else if (row.DeviceStatus == DeviceStatus.LOGIN_ID_ERROR_CODE_6) //ログインID・パスワードがクロス処理時にまちがえている場合
                    {
                        row.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0033;
                        row.ErrorColor = true;
                    }
                    else if (row.DeviceStatus == DeviceStatus.NOT_FOUND_ERROR_CODE_10)
                    {
                        row.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0034;
                        row.ErrorColor = true;
                    }
                    else if (row.DeviceStatus == DeviceStatus.NOT_FOUND_ERROR_CODE_11)
                    {
                        row.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0035;
                        row.ErrorColor = true;
                    }
                    else if (row.DeviceStatus == DeviceStatus.CHANGE_MODE_ERROR_CODE_9)
                    {
                        row.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0036;
                        row.ErrorColor = true;
                    }
                    else if (row.DeviceStatus == DeviceStatus.IFTP_COMMAND_ERROR_CODE_7)
                    {
                        row.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0037;
                        row.ErrorColor = true;
                    }
                    else
                    {
                        row.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0038;
                        row.ErrorColor = true;
                    }
                }
            }

            ///プログレスバーを消す
            this.CloseProgressBar();
        }
        #endregion  イベントハンドラ

        /// <summary>
        /// チェックボックスがON/OFFされた Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllSelectCheckBox_CheckChanged(object sender, RoutedEventArgs e)
        {
            // 行ごとのイベントで処理中ならスキップ
            if (_isGridCheckEdit)
                return;

            // Set before rows are changed. If GridCheckBox_CheckCheanged runs while this loop
            // changes IsChecked, it returns at once instead of recounting.
            _isAllCheckEdit = true;

            // Checking the header box checks every row, master included. Each unregistered
            // non-master recorder adds one to _RecorderCount, and a row that pushes the count past
            // the maximum is rolled back and unchecked. Example: maximum 2, count 1, three
            // unchecked unregistered recorders. The first brings the count to 2 and stays checked.
            // The second and third each go to 3, are rolled back to 2, and are unchecked.
            if ((sender as CheckBox).IsChecked == true)
            {
                foreach (EquipmentSettingDataModel data in DeviceDataGrid.ItemsSource)
                {
                    if (data.IsMaster)
                    {
                        data.IsChecked = false;
                    }

                    data.IsChecked = true;

                    if (!data.IsRegistered
                        && !data.IsMaster
                        && data.EquipmentType == EquipmentSettingType.RECORDER)
                    {
                        if (++_RecorderCount > _LicenceRecorderMax)
                        {
                            --_RecorderCount;
                            data.IsChecked = false;
                        }
                    }
                }
            }
            else
            {
                // Unchecking returns one licence for each checked unregistered non-master
                // recorder, then clears every row, master included.
                foreach (EquipmentSettingDataModel data in DeviceDataGrid.ItemsSource)
                {
                    if (!data.IsMaster
                        && data.IsChecked
                        && !data.IsRegistered
                        && data.EquipmentType == EquipmentSettingType.RECORDER)
                    {
                        --_RecorderCount;
                    }
                    data.IsChecked = false;
                }
            }
            _isAllCheckEdit = false;
        }


        /// <summary>
        /// 行ごとのチェックボックスがON/OFFされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridCheckBox_CheckCheanged(object sender, RoutedEventArgs e)
        {
            // 全選択のところで行っているときにはスキップ
            if (_isAllCheckEdit)
                return;

            // Counterpart of _isAllCheckEdit: the header handler returns early while this is set.
            _isGridCheckEdit = true;

            // 登録済みのものを除くすべての録画サーバ数を計算
            EquipmentSettingDataModel data = (sender as CheckBox).DataContext as EquipmentSettingDataModel;
            // Only a change on an unregistered non-master recorder can hit the licence limit, so
            // only then is the count rebuilt from scratch. It is every registered recorder plus
            // every checked unregistered recorder.
            if (!data.IsMaster && !data.IsRegistered && data.EquipmentType == EquipmentSettingType.RECORDER)
            {
                int _recorderCount = 0;
                foreach (EquipmentSettingDataModel item in DeviceDataGrid.ItemsSource)
                {
                    if (!item.IsMaster && item.IsRegistered && item.EquipmentType == EquipmentSettingType.RECORDER)
                    {
                        _recorderCount++;
                    }
                    else if (!item.IsMaster && !item.IsRegistered && item.EquipmentType == EquipmentSettingType.RECORDER && item.IsChecked)
                    {
                        _recorderCount++;
                    }
                }
                _RecorderCount = _recorderCount;

                //サーバ数をこえていないかチェック
                if (_RecorderCount > _LicenceRecorderMax && data.IsChecked)
                {
                    // Example: maximum 3, two registered recorders and one checked unregistered
                    // recorder. Checking a second unregistered one makes the count 4, so its check
                    // is undone.
                    data.IsChecked = false;
                    return;
                }
            }

            // 全チェックボックスの制御
            int _selectCount = 0;
            // The count includes the master row, as does Items.Count, so the header box shows
            // checked only when every row, master included, is checked.
            foreach (EquipmentSettingDataModel item in DeviceDataGrid.ItemsSource)
            {
                if (item.IsChecked)
                {
                    _selectCount++;
                }
            }

            // 全行が選択されていれば、行選択状態を合わせる
            // 選択されていれば
            if (DeviceDataGrid.Items.Count == _selectCount)
            {
                // Three states: all rows checked gives true, none gives false, and anything in
                // between gives null, which the check box shows as indeterminate.
                this.AllSelectCheckBox.IsChecked = true;
            }
            // 0 =< 選択されていても
            else if (_selectCount == 0)
            {
                this.AllSelectCheckBox.IsChecked = false;
            }
            else // 0<  <選択
            {
                this.AllSelectCheckBox.IsChecked = null;
            }

            _isGridCheckEdit = false;
        }

        /// <summary>
        /// 時刻同期チェックボックスONイベント
        /// </summary>
        private void CheckedTimeSyncCheckBox(object sender, RoutedEventArgs e)
        {
            //EnableChecked中ならイベントを発生させない
            if (!EnableEventTimeSyncChecked) return;

            // Cleared first so that the changes made below, and any check events they cause, do
            // not run this handler again.
            EnableEventTimeSyncChecked = false;

            CheckBox cb = sender as CheckBox;
            // The clicked box's state is captured before the rows change and restored afterwards.
            // The box therefore shows the state the user chose even if the row updates changed it.
            bool? isCheck = cb.IsChecked;
            // TimeSync is cleared on every recorder row; rows of other types are left alone.
            foreach (EquipmentSettingDataModel row in DeviceDataGrid.Items)
            {
                if (row.EquipmentType == EquipmentSettingType.RECORDER)
                {
                    row.TimeSync = false;
                }
            }
            cb.IsChecked = isCheck;
            EnableEventTimeSyncChecked = true;
        }
        #region method

        /// <summary>
        /// カメラ登録画面への画面遷移が出来るようになったことを通知 Ex.状態表示表示処理が終了した
        /// </summary>
        public void NoticeCompletedGoToCameraRegistScreen()
        {
            // Public so that code outside this control can enable the button again after
            // NextBtn_Click disabled it.
            NextBtn.IsEnabled = true;
        }

        #region プログレスバー表示関連

        /// <summary>
        /// プログレスバー表示
        /// </summary>
        /// <param name="message"> プログレスバーに表示する文字列 </param>
        /// <param name="showModal"> モーダル表示を行うフラグ </param>
        private void ShowProgressBar(string message, bool showModal = true)
        {
            // A new progress view is created on every call and replaces the reference in
            // _progress. CloseProgressBar and the progress callbacks therefore act on the most
            // recent one.
            this._progress = new EquipmentProgressView(System.Windows.Visibility.Collapsed);
            // Owner falls back to the window containing this control when _window is not set.
            this._progress.Owner = (this._window != null ? this._window : Window.GetWindow(this));
            // Centred over _window by arithmetic, which needs _window to be set. Example: window
            // Top 100 and Height 600, view Height 200, gives Top = 100 + 300 − 100 = 300.
            this._progress.Top = _window.Top + (int)(_window.Height / 2) - (int)(_progress.Height / 2);
            this._progress.Left = _window.Left + (int)(_window.Width / 2) - (int)(_progress.Width / 2);

            // Each view starts at 0% with the caller's message.
            this._progress.ProgressChange(0);
            this._progress.ProgressStringChange(message);
            if (showModal)
            {
                // ShowDialog blocks the calling code until the view is closed, so any work after
                // this call waits for the close. The IP-change path passes showModal false so its
                // thread can continue.
                this._progress.ShowDialog();
            }
            else
            {
                /// モーダル表示しない（=非モーダル表示する）とき、プログレスバーを表示しても
                /// 表示するプログレスバーをクリックしないと、処理が進まない不具合の対策。
                App.MasterWindow.IsEnabled = false;
                // Shown without blocking. The main window disabled just before stays disabled
                // until CloseProgressBar re-enables it.
                this._progress.Show();
            }
        }

        /// <summary>
        /// プログレスバー消去
        /// </summary>
        private void CloseProgressBar()
        {
            // Runs on the view's own dispatcher because callers include the IP-change worker
            // thread. The main window is re-enabled, focused and activated only when it is
            // disabled, as the non-modal path leaves it.
            this._progress.Dispatcher.Invoke(new Action(() =>
            {
                this._progress.Close();
                if (App.MasterWindow.IsEnabled == false)
                {
                    App.MasterWindow.IsEnabled = true;
                    App.MasterWindow.Focus();
                    App.MasterWindow.Activate();
                }
            }));
        }
        #endregion

        /// <summary>
        /// 機器検出の進捗状況変更コールバック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="? extends EventArgs> prm"></param>
        private void DeviceDetectionProgress_ChangedEvent(object sender, DeviceDetectionProgressChangedEventArgs e)
        {
            // Search progress is passed through unchanged.
            this._progress.ProgressChange(e.ProgressPercentage);
        }

        /// <summary>
        /// 機器検出の進捗状況変更コールバック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="? extends EventArgs> prm"></param>
        private void DeviceDetectionProgress_ChangedEventByChangedIPAddress(object sender, DeviceDetectionProgressChangedEventArgs e)
        {
            // During an IP change the search fills only the first 30% of the bar, and
            // EventIPAddressSetupProgressChanged maps the setup to 30–100%. Example: search at 50%
            // shows 0.5 × 30 = 15.
            int value = (int)(((float)e.ProgressPercentage / 100) * 30);

            this._progress.ProgressChange(value);
        }

        /// <summary>
        /// 機器検出が完了した時に呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceDetection_CompletedEvent(object sender, DeviceDetectionCompletedEventArgs e)
        {
            // Disabled while results are merged, and re-enabled at the end of this handler on both
            // success and failure.
            NextBtn.IsEnabled = false;

            /// プログレスバーを消す
            this.CloseProgressBar();

            // Accepted devices, kept grouped by equipment type as they are inserted.
            List<DeviceData> detectList = new List<DeviceData>();
            // デバク中断フラグをリセットする
            DebugAssistant.ResetDebugCancelFlag();

            // On success each detected device passes three filters. Models whose lineup entry is 0
            // are skipped, then the model-name check against the master row, then devices whose
            // MAC already appears on an online row.
            if (e.Result == ErrorCode.PSS_ERROR_NONE)
            {
                #region 探索成功した場合
                /// 規定機が探索された場合はListから削除する
                foreach (DeviceData device in e.Devices)
                {
                    // A model found in the lineup list is skipped when its entry parses to 0.
                    // int.Parse throws if that entry is not a whole number.
                    if (CameraEliminateManager.Instance.LineupList.ContainsKey(device.ModelName) &&
                        int.Parse(CameraEliminateManager.Instance.LineupList[device.ModelName]) == 0)
                    {
                        continue;
                    }

                    /// マスタから検出が重複した機体は表示しない
                    bool isEliminate = true;
                    // A detected device is left out only when the master row has the same model
                    // name. Duplicates of listed devices are found by MAC below.
                    foreach (EquipmentSettingDataModel mast in this._eqSettingViewModelList)
                    {
                        if (mast.IsMaster && mast.ModelName == device.ModelName)
                        {
                            isEliminate = false;
                            break;
                        }
                    }
                    if (!isEliminate)
                    {
                        continue;
                    }

                    /// 登録済みの機体が探索された場合はListから削除する
                    for (int cnt = 0; cnt < this._eqSettingViewModelList.Count; cnt++)
                    {
                        // Only online device rows are compared; offline rows and the master row
                        // are skipped.
                        if (!this._eqSettingViewModelList[cnt].IsMaster && !this._eqSettingViewModelList[cnt].OffLineFlag)
                        {
                            string mac = this._eqSettingViewModelList[cnt].MacAddress;

                            // For recorder rows whose model name lacks "NV2", the listed MAC is
                            // lowered by 1 before comparing. This is the inverse of the +1 that
                            // DgrDeviceUpdate applies to the same kind of device. Example:
                            // "00-11-22-33-44-5A" loses its dashes and parses as hex. It becomes
                            // 0x001122334459 and prints as "1122334459", which is padded back to
                            // "001122334459" before ConvertMacAddr formats it.
                            if (this._eqSettingViewModelList[cnt].EquipmentType == EquipmentSettingType.RECORDER && !this._eqSettingViewModelList[cnt].ModelName.Contains("NV2"))
                            {
                                APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, this._eqSettingViewModelList[cnt].MacAddress);

                                /// 録画サーバーの場合、-1した値を比較する
                                mac = DeviceSettingAssistant.ConvertMacAddr(
                                    (Convert.ToString(Convert.ToInt64(this._eqSettingViewModelList[cnt].MacAddress.Replace("-", ""), 16) - 1, 16)).ToUpper().PadLeft(MAC_ADDRESS_LENGTH, '0'));
                            }

                            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, mac + " = " + device.MACAddress.ToString());

                            // Both sides pass through ConvertMacAddr before the string comparison.
                            // A match sets isEliminate false, and the device is not added.
                            if (mac == DeviceSettingAssistant.ConvertMacAddr(device.MACAddress.ToString()))
                            {
                                isEliminate = false;
                                break;
                            }
                        }
                    }
                    // Still true means no filter matched, so the device is kept.
                    if (isEliminate)
                    {
                        /// 機器のタイプごとに固めて表示するためのソート
                        EquipmentSettingType deviceType = EquipmentSettingDataModel.AnalyzeEquipmentTypeFromCatalogName(device.ModelName);
                        int index = -1;
                        // Insertion keeps detectList grouped by ascending type. Scanning from the
                        // end, the device goes right after the last entry whose type is not
                        // greater than its own. Example: types [0, 0, 1] and a new type 0: index 1
                        // is found and the device is inserted at 2, giving [0, 0, 0, 1]. If no
                        // entry qualifies, index stays −1 and the device goes to the front.
                        for (int cnt = detectList.Count - 1; cnt >= 0; cnt--)
                        {
                            EquipmentSettingType targetType = EquipmentSettingDataModel.AnalyzeEquipmentTypeFromCatalogName(detectList[cnt].ModelName);
                            if (deviceType >= targetType)
                            {
                                index = cnt;
                                break;
                            }
                        }

                        detectList.Insert(index + 1, device);
                    }
                }

                // Copies detectList in reverse, so sortList holds the highest type first and,
                // within a type, the last found first. DgrDeviceUpdate appends these after the
                // rows already in the grid.
                List<DeviceData> sortList = new List<DeviceData>();
                for (int cnt = 0; cnt < detectList.Count; cnt++)
                {
                    sortList.Insert(0, detectList[cnt]);
                }

                // IPアドレス降順（下に追加）にして表示
                this.DgrDeviceUpdate(sortList);
                #endregion
            }
            else
            {
                /// 探索失敗した場合は、ダイアログを出して終了
                StringBuilder sbuilder = new StringBuilder();
                sbuilder.AppendLine(SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0021);
                MessageBox.Show(sbuilder.ToString());
                // On failure the grid is cut back to its first row, the master. This needs index 0
                // to exist, which SetRegisteredDevice provides.
                var tmpItem = this._eqSettingViewModelList[0];
                this._eqSettingViewModelList.Clear();
                this._eqSettingViewModelList.Add(tmpItem);
            }

            // Tells the shared detection object the search is over, on success and failure alike.
            _eqDetection.DeviceDetectionCompleted();

            NextBtn.IsEnabled = true;
        }


        /// <summary>
        /// 機器検出が完了した時に呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceDetection_CompletedEventByChangedIPAddress(object sender, DeviceDetectionCompletedEventArgs e)
        {
            /// 検索成功、失敗すべて元に戻す
            _detectedDeviceArray = null;

            // Stores the devices for bw_DoWorkChangeIPAddress, or leaves null on failure so the
            // worker skips the change step.
            if (e.Result == ErrorCode.PSS_ERROR_NONE)
            {
                _detectedDeviceArray = e.Devices;
            }
            else
            {
                StringBuilder sbuilder = new StringBuilder();
                sbuilder.AppendLine(SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0021);
                MessageBox.Show(sbuilder.ToString());
            }
            _eqDetection.DeviceDetectionCompleted();

            // Always signalled, even on failure, so the worker waiting on this event after
            // starting the search is released in every outcome of this callback.
            _lockEventChangeIPAddress.Set();
        }

        private void bw_TimeLineRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Completion handler for the worker set up in tLServiceReboot. The null check skips
            // closing when no progress view has been created.
            if (this._progress != null)
            {
                this.CloseProgressBar();
            }
        }

        /// <summary>
        /// DataGridの初期化 (登録済み機器）
        /// </summary>
        public void SetRegisteredDevice(Window parentWindow)
        {
            // Stores the window for later dialog ownership and progress placement.
            _window = parentWindow;

            // Keyed by the numeric equipment type, so enumerating Values yields groups in
            // ascending type order. Within a group, registered rows come before offline rows
            // because they are added first.
            SortedList<int, List<EquipmentSettingDataModel>> sortList = new SortedList<int, List<EquipmentSettingDataModel>>();

            foreach (EquipmentSettingDataModel data in GetDisplayEquipment())
            {
                if (!sortList.ContainsKey((int)data.EquipmentType))
                {
                    sortList.Add((int)data.EquipmentType,
                                new List<EquipmentSettingDataModel>());
                }

                sortList[(int)data.EquipmentType].Add(data);

            }

            foreach (EquipmentSettingDataModel data in SetDisplayOffLineEquipment())
            {
                if (!sortList.ContainsKey((int)data.EquipmentType))
                {
                    sortList.Add((int)data.EquipmentType,
                                new List<EquipmentSettingDataModel>());
                }
                sortList[(int)data.EquipmentType].Add(data);
            }

            /// 初期化
            this._eqSettingViewModelList.Clear();
            // The recorder count is rebuilt from the rows added below, and every recorder row
            // loaded here counts, offline ones included.
            _RecorderCount = 0;

            //マスター行を追加
            EquipmentSettingDataModel masterData = new EquipmentSettingDataModel();
            // The master row has no device data: empty user name and password, its own
            // PasswordBox, checked, and IsMaster set. Sorting, editing, failed searches and
            // GetEquipmentInfoList all rely on it staying at index 0.
            masterData.Icon = null;
            masterData.UserName = string.Empty;
            masterData.PassBox = new PasswordBox() { Password = string.Empty, MaxLength = 32, Style = ResourceAssistant.GetResources("MaterialDesignPasswordBox") as System.Windows.Style, FontFamily = this.DeviceDataGrid.FontFamily };
            (masterData.PassBox as PasswordBox).FontFamily = this.DeviceDataGrid.FontFamily;
            masterData.Password = string.Empty;
            masterData.ViewPassword = string.Empty;
            //マスター行はチェック
            masterData.IsChecked = true;

            masterData.IsMaster = true;
            this._eqSettingViewModelList.Add(masterData);

            /// 登録済み機器 + オフライン機器の表示
            foreach (List<EquipmentSettingDataModel> eqSetList in sortList.Values)
            {
                foreach (EquipmentSettingDataModel data in eqSetList)
                {
                    // Every row loaded from the database, offline rows included, is flagged as
                    // registered. The licence handlers therefore never count it as unregistered,
                    // and GridCheckBox_CheckCheanged counts it as a registered recorder.
                    data.IsRegistered = true;

                    if (data.EquipmentType == EquipmentSettingType.RECORDER)
                    {
                        _RecorderCount += 1;
                    }

                    this._eqSettingViewModelList.Add(data);
                }
            }
        }
        #region 機器検出
        /// <summary>
        /// 機器探索を開始する [非同期処理]
        /// </summary>
        /// <param name="? extends EventHandler> prm"></param>
        /// <param name="? extends EventHandler> prm"></param>
        private bool StartDeviceDetection(Window targetWindow,
                                            DeviceDetectionProgressChangedEventHandler eventChange,
                                            DeviceDetectionCompletedEventHandler eventCompleted,
                                            bool showProgressModal = true)
        {
            // The search time is checked first. An out-of-range value shows a message, and no
            // search starts.
            if (!CheckDeviceDetectTime())
            {
                MessageBox.Show(SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0001);
                return false;
            }

            // The callbacks are static members of EquipmentDetection, so each call replaces those
            // of the previous one. Whichever caller started last receives progress and completion.
            EquipmentDetection.ChangeEvent = eventChange;
            EquipmentDetection.CompEvent = eventCompleted;

            bool bRet = true;
            ErrorCode ret = ErrorCode.PSS_ERROR_FAILED;

            // Runs through the dispatcher because the IP-change worker calls this method from a
            // background thread, and both the text box and the progress view belong to the UI
            // thread.
            this.Dispatcher.Invoke(new Action(() =>
            {
                // SearchTime has just passed CheckDeviceDetectTime, so it holds a whole number
                // from 5 to 30.
                ret = _eqDetection.startDeviceDetection(int.Parse(this.SearchTime.Text));
                // The target window replaces _window before the progress view, which is centred
                // over it, is shown.
                this._window = targetWindow;

                if (ret != ErrorCode.PSS_ERROR_NONE)
                {
                    StringBuilder sbuilder = new StringBuilder();
                    sbuilder.AppendLine(SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0002);
                    MessageBox.Show(sbuilder.ToString());
                    bRet = false;
                }
                else
                {
                    // With the default modal view, Invoke does not return until the view is
                    // closed. The IP-change worker passes false so it can go on to wait for the
                    // completion event.
                    this.ShowProgressBar(SEARCH_MESSAGE, showProgressModal);
                }
            }));
            // False when the time was out of range or the search could not start; true otherwise.
            return bRet;
        }

        /// <summary>
        /// DataGridをUpdate
        /// </summary>
        /// <param name="? extends EventHandler> prm"></param>
        /// <param name="? extends DeviceData> prm"></param>
        private void DgrDeviceUpdate(List<DeviceData> deviceDataList)
        {
            //機器情報取得
            Collection<EquipmentModel> colEquipment = new Collection<EquipmentModel>();
            // All registered equipment is read once and searched by MAC for each detected device.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref colEquipment);

            //ライセンス数取得
            int _recorderCount = _RecorderCount;

            //検索を実行し、得られた機器情報をデータグリッドへ挿入

            for (int index = 0; index < deviceDataList.Count(); index++)
            {

                // Each detected device becomes a new row. The licence count used below is a local
                // copy of _RecorderCount, so this method never changes the field.
                EquipmentSettingDataModel displayData = new EquipmentSettingDataModel();
                displayData.NoUserRegist = false;
                string modelname = deviceDataList[index].ModelName;


                #region 機器情報クラス判定
                string _equipmentType = null;
                EquipmentSettingType _equipmentSettingType = EquipmentSettingType.CAMLA;
                // A model unknown to EquipmentManager is shown as a camera. A known model takes
                // its "Type" info, and a type string that matches none of the cases also keeps the
                // camera default.
                EquipmentType eqClass = EquipmentManager.Instance.GetEquipmentType(modelname);
                if (eqClass == null)
                {
                    _equipmentType = "Camera";
                    _equipmentSettingType = EquipmentSettingType.CAMLA;
                }
                else
                {
                    _equipmentType = eqClass.GetInfo("Type");
                    switch (_equipmentType)
                    {
                        case "Recorder":
                            _equipmentSettingType = EquipmentSettingType.RECORDER;
                            break;
                        case "Camera":
                            _equipmentSettingType = EquipmentSettingType.CAMLA;
                            break;
                        case "NetworkMic":
                            _equipmentSettingType = EquipmentSettingType.NETWORKMIC;
                            break;
                        case "Decoder":
                            _equipmentSettingType = EquipmentSettingType.DECODER;
                            break;
                        case "Encoder":
                            _equipmentSettingType = EquipmentSettingType.ENCODER;
                            break;
                    }
                }
                #endregion

                // For recorders whose model name lacks "NV2", the detected MAC is raised by 1 and
                // written back into the DeviceData. The row's MAC, the database lookup and the
                // DeviceData kept on the row all use the raised value. Example: "00112233445A"
                // becomes "00112233445B", and "0011223344FF" becomes "001122334500".
                if ((_equipmentSettingType == EquipmentSettingType.RECORDER) && !modelname.Contains("NV2"))
                {
                    string targetMacAddress = (Convert.ToString(
                        Convert.ToInt64(deviceDataList[index].MACAddress.ToString(), 16) + 1, 16)
                        ).ToUpper().PadLeft(MAC_ADDRESS_LENGTH, '0');

                    deviceDataList[index].MACAddress = System.Net.NetworkInformation.PhysicalAddress.Parse(targetMacAddress);

                }



                //機器情報を取り出します。
                EquipmentModel registedEquipmentModel = null;
                // The first registered record with the same converted MAC supplies the name,
                // credentials, version and flags below. Without one, these fall back to detected
                // values or defaults.
                foreach (EquipmentModel eqModel in colEquipment)
                {
                    if (DeviceSettingAssistant.ConvertMacAddr(deviceDataList[index].MACAddress.ToString()) == eqModel.MacAddress)
                    {
                        registedEquipmentModel = eqModel;
                        break;
                    }
                }

                //ユーザ権限の設定
                switch (deviceDataList[index].UserAuthState)
                {
                    // The authentication state picks the status icon. NOT_REGISTERED also sets
                    // NoUserRegist, which later opens the administrator registration dialog.
                    case UserAuthState.UNKNOWN:
                        displayData.Icon = ResourceAssistant.GetResources("states_unknown") as System.Windows.Media.Brush;
                        break;
                    case UserAuthState.NOT_REGISTERED:
                        displayData.Icon = ResourceAssistant.GetResources("states_error") as System.Windows.Media.Brush;
                        displayData.NoUserRegist = true;
                        break;
                    case UserAuthState.REGISTERED:
                        displayData.Icon = ResourceAssistant.GetResources("states_normal") as System.Windows.Media.Brush;
                        break;
                    case UserAuthState.NO_AUTH_PROTOCOL:
                        displayData.Icon = null;
                        break;
                }

                //機器種別
                displayData.EquipmentType = _equipmentSettingType;

                //IPアドレス
                displayData.IpAddress = deviceDataList[index].IPAddress.ToString();

                //HTTPポート番号
                displayData.HttpPort = deviceDataList[index].HTTPPort;

                //型式
                displayData.ModelName = modelname;

                //機器名称
                if (registedEquipmentModel != null)
                {
                    // Names are chosen in this order: a registered non-camera uses its equipment
                    // name, and a registered camera uses the name of camera 1. An unregistered
                    // device uses the name it reported, and otherwise the model name.
                    if (registedEquipmentModel.EquipmentType != EQUIPMENT_TYPE_CAMERA)
                    {
                        displayData.CameraName = registedEquipmentModel.EquipmentName;
                    }
                    else
                    {
                        // Requires the registered camera's CameraList to contain key
                        // DEFAULT_CAMERA_NUM.
                        displayData.CameraName = registedEquipmentModel.CameraList[DEFAULT_CAMERA_NUM].CameraName;
                    }
                }
                else if (!string.IsNullOrEmpty(deviceDataList[index].CameraName))
                {
                    displayData.CameraName = deviceDataList[index].CameraName;
                }
                else
                {
                    displayData.CameraName = modelname;
                }

                //MACアドレス
                displayData.MacAddress = DeviceSettingAssistant.ConvertMacAddr(deviceDataList[index].MACAddress.ToString());

                //ユーザー名
                displayData.UserName = (registedEquipmentModel == null) ? "" : registedEquipmentModel.EquipmentLoginId;

                //ログインパスワード
                displayData.Password = (registedEquipmentModel == null) ? "" : registedEquipmentModel.EquipmentLoginPass;
                // The password comes from the registered record or is empty. ViewPassword holds
                // one PasswordChar per character of it.
                displayData.PassBox = new PasswordBox() { Password = (registedEquipmentModel == null) ? "" : registedEquipmentModel.EquipmentLoginPass, MaxLength = 32, Style = ResourceAssistant.GetResources("MaterialDesignPasswordBox") as System.Windows.Style, FontFamily = this.DeviceDataGrid.FontFamily };
                displayData.ViewPassword = ConvertPasswordChar(displayData.Password, (displayData.PassBox as PasswordBox).PasswordChar);

                //バージョン情報
                displayData.Version = (registedEquipmentModel == null) ? "" : registedEquipmentModel.VersionNo;

                //InterNetモード
                displayData.InterNetMode = (registedEquipmentModel != null && registedEquipmentModel.UseFtpFlag) ? true : false;

                //SSLフラグ(オフライン機器登録時)
                displayData.SslFlag = (registedEquipmentModel != null && registedEquipmentModel.SslFlag) ? true : false;
                // HTTP port 443 always turns SSL on, even when the registered record says
                // otherwise.
                if (displayData.HttpPort == 443)
                {
                    displayData.SslFlag = true;
                }
                //録画サーバーの場合
                if (displayData.EquipmentType == EquipmentSettingType.RECORDER)
                {
                    // FTPポート
                    displayData.FtpPort = (registedEquipmentModel != null) ? registedEquipmentModel.FtpPortNo : 21;
                    // Recorders get FTP port 21 unless a registered record has its own, and they
                    // show the time-sync controls.
                    displayData.ChkSyncTime = Visibility.Visible;
                    displayData.BtnSyncSetting = Visibility.Visible;
                }

                //選択チェックボックス
                displayData.IsChecked = true;

                //結果
                if (deviceDataList[index].Result != 0)
                {
                    // A non-zero detection result shows the failure text with the code in
                    // parentheses.
                    displayData.Result = (IpResurt.failed + "(" + deviceDataList[index].Result + ")");
                }
                else
                {
                    displayData.Result = IpResurt.sucsess;
                }

                //DeviceDataを保持しておく(ノード情報に保持しておくと番号がずれる為）
                displayData.DeviceData = deviceDataList[index];



                //録画サーバーのライセンスを超えていたらチェックを外す
                if (displayData.EquipmentType == EquipmentSettingType.RECORDER)
                {
                    // Each detected recorder takes one licence from the local count, and those
                    // beyond the maximum are added unchecked. Example: count 2, maximum 3, two
                    // recorders found. The first makes 3 and stays checked; the second makes 4 and
                    // is left unchecked.
                    if (++_recorderCount > _LicenceRecorderMax)
                    {
                        displayData.IsChecked = false;
                    }
                }

                _eqSettingViewModelList.Add(displayData);
            }

            // ユーザー情報未登録の有無チェック
            bool noUser = false;
            // Every row is scanned, not only those just added, so any row with NoUserRegist set
            // opens the dialog.
            foreach (EquipmentSettingDataModel vm in _eqSettingViewModelList)
            {
                if (vm.NoUserRegist)
                {
                    noUser = true;
                    break;
                }
            }
            // 未登録がある場合は、ユーザー情報登録
            if (noUser == true)
            {
                // The dialog receives the whole row collection. It is sized by the owner's scale
                // factors when the owner's DataContext is an AsmWindowViewModel.
                Window owner = Window.GetWindow(this);
                DeviceAdministratorRegistrationWindow daWin = new DeviceAdministratorRegistrationWindow(this._eqSettingViewModelList);
                daWin.Owner = owner;
                daWin.DataContext = owner.DataContext;
                AsmWindowViewModel ctx = owner.DataContext as AsmWindowViewModel;
                if (ctx != null)
                {
                    daWin.Width = daWin.Width * ctx.ScaleX;
                    daWin.Height = daWin.Height * ctx.ScaleY;
                }
                daWin.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                daWin.ShowActivated = true;
                daWin.ShowDialog();
                if (daWin.DialogResult == true)
                {
                    // After OK, each row flagged NoUserRegist gets the default credentials for its
                    // kind, recorder or other, and the normal icon.
                    foreach (EquipmentSettingDataModel vm in this._eqSettingViewModelList)
                    {
                        if (vm.NoUserRegist)
                        {
                            if (vm.EquipmentType == EquipmentSettingType.RECORDER)
                            {
                                vm.UserName = daWin.DefaultRecorderUserName;
                                vm.Password = daWin.DefaultRecorderPass;
                                vm.Icon = ResourceAssistant.GetResources("states_normal") as System.Windows.Media.Brush;
                            }
                            else
                            {
                                vm.UserName = daWin.DefaultCameraUserName;
                                vm.Password = daWin.DefaultCameraPass;
                                vm.Icon = ResourceAssistant.GetResources("states_normal") as System.Windows.Media.Brush;
                            }
                        }
                    }
                }
                daWin = null;
            }
        }

        #endregion
        /// <summary>
        /// Get Equipment info
        /// </summary>
        /// <returns></returns>
        private List<EquipmentSettingDataModel> GetDisplayEquipment()
        {
            List<EquipmentSettingDataModel> displayList = new List<EquipmentSettingDataModel>();
            // Null until the remote call fills it; if it stays null, an empty list is returned.
            Collection<EquipmentModel> equipmentList = null;

            //機器情報取得
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentList);

            if (equipmentList != null)
            {
                // Equipment type codes 3, 4 and 6 are not listed. Every other record becomes a
                // checked, online row that keeps its database record in RecorderInfo.
                foreach (EquipmentModel device in equipmentList)
                {
                    //表示対象外の機器種別を除く
                    if (device.EquipmentType != 3 &&
                       device.EquipmentType != 4 &&
                       device.EquipmentType != 6
                    )
                    {
                        EquipmentSettingDataModel displayData = new EquipmentSettingDataModel();
                        displayData.NoUserRegist = false;

                        //型式
                        displayData.ModelName = device.DispCatalogName;

                        //ファーム
                        displayData.Version = device.VersionNo;

                        //IPアドレス
                        displayData.IpAddress = device.IPAddress;

                        //Macアドレス
                        displayData.MacAddress = device.MacAddress;

                        //機器種別
                        displayData.EquipmentType = (EquipmentSettingType)device.EquipmentType;

                        //機器名称
                        if (device.EquipmentType != EQUIPMENT_TYPE_CAMERA)
                        {
                            // Non-cameras use the equipment name. Cameras use the first CameraList
                            // entry, taking the four-stream channel name when FourStreamMode is 1.
                            // First() throws when a camera has an empty CameraList.
                            displayData.CameraName = device.EquipmentName;
                        }
                        else if (device.FourStreamMode != 1)
                        {
                            displayData.CameraName = device.CameraList[device.CameraList.First().Key].CameraName;
                        }
                        else
                        {
                            displayData.CameraName = device.CameraList[device.CameraList.First().Key].FourStreamChName;
                        }

                        //ユーザー名
                        displayData.UserName = device.EquipmentLoginId;

                        //ログインパスワード
                        displayData.Password = device.EquipmentLoginPass;
                        // Each row gets its own PasswordBox preloaded with the stored password,
                        // and ViewPassword is masked to the same length.
                        displayData.PassBox = new PasswordBox() { Password = device.EquipmentLoginPass, MaxLength = 32, Style = ResourceAssistant.GetResources("MaterialDesignPasswordBox") as System.Windows.Style, FontFamily = this.DeviceDataGrid.FontFamily };
                        displayData.ViewPassword = ConvertPasswordChar(displayData.Password, (displayData.PassBox as PasswordBox).PasswordChar);
                        //HTTPボート
                        displayData.HttpPort = device.HttpPortNo;

                        //プロキシフラグ
                        displayData.ProxyFlag = device.UseHttpFlag;
                        //録画サーバーの場合
                        if (displayData.EquipmentType == EquipmentSettingType.RECORDER)
                        {
                            // FTPポート
                            displayData.FtpPort = device.FtpPortNo;
                            displayData.ChkSyncTime = Visibility.Visible;
                            displayData.BtnSyncSetting = Visibility.Visible;
                        }

                        //InterNetモード
                        displayData.InterNetMode = device.UseFtpFlag;

                        //SSLフラグ
                        displayData.SslFlag = device.SslFlag;

                        //オフラインフラグ
                        displayData.OffLineFlag = false;

                        //DB情報
                        displayData.RecorderInfo = device;

                        //選択チェックボックス
                        displayData.IsChecked = true;

                        displayList.Add(displayData);
                    }
                }
            }

            return displayList;
        }

        /// <summary>
        /// オフライン機器情報取得
        /// </summary>
        /// <returns></returns>
        private List<EquipmentSettingDataModel> SetDisplayOffLineEquipment()
        {
            // Same shape as GetDisplayEquipment but read from the offline table: no type filter,
            // no MAC assigned, OffLineFlag set, and time-sync settings loaded per device. Without
            // a MAC, these rows are matched by IP address when they are deleted or refreshed.
            List<EquipmentSettingDataModel> displayList = new List<EquipmentSettingDataModel>();
            Collection<EquipmentModel> equipmentList = null;

            //OFFLINE機器情報取得
            ASDBRemoteObjectManager.Instance.ASDB.GetOffLineEquipmentInfoAllList(ref equipmentList);

            if (equipmentList != null)
            {
                foreach (EquipmentModel device in equipmentList)
                {
                    EquipmentSettingDataModel displayData = new EquipmentSettingDataModel();

                    displayData.NoUserRegist = false;
                    //型式
                    displayData.ModelName = device.DispCatalogName;

                    //ファーム
                    displayData.Version = device.VersionNo;

                    //IPアドレス
                    displayData.IpAddress = device.IPAddress;

                    //機器種別
                    displayData.EquipmentType = (EquipmentSettingType)device.EquipmentType;

                    //機器名称
                    if (device.EquipmentType != EQUIPMENT_TYPE_CAMERA)
                    {
                        displayData.CameraName = device.EquipmentName;
                    }
                    else
                    {
                        // Unlike registered cameras, an offline camera's name is read from key
                        // DEFAULT_CAMERA_NUM, which must exist.
                        displayData.CameraName = device.CameraList[DEFAULT_CAMERA_NUM].CameraName;
                    }

                    //ユーザー名 
                    displayData.UserName = device.EquipmentLoginId;

                    //ログインパスワード
                    displayData.Password = device.EquipmentLoginPass;
                    displayData.PassBox = new PasswordBox() { Password = device.EquipmentLoginPass, MaxLength = 32, Style = ResourceAssistant.GetResources("MaterialDesignPasswordBox") as System.Windows.Style, FontFamily = this.DeviceDataGrid.FontFamily };
                    displayData.ViewPassword = ConvertPasswordChar(displayData.Password, (displayData.PassBox as PasswordBox).PasswordChar);
                    //HTTPボート
                    displayData.HttpPort = device.HttpPortNo;

                    //プロキシフラグ
                    displayData.ProxyFlag = device.UseHttpFlag;
                    //録画サーバーの場合
                    if (displayData.EquipmentType == EquipmentSettingType.RECORDER)
                    {
                        // FTPポート
                        displayData.FtpPort = device.FtpPortNo;
                        displayData.ChkSyncTime = Visibility.Visible;
                        displayData.BtnSyncSetting = Visibility.Visible;
                    }

                    //InterNetモード
                    displayData.InterNetMode = device.UseFtpFlag;

                    //SSLフラグ
                    displayData.SslFlag = device.SslFlag;

                    //オフラインフラグ
                    displayData.OffLineFlag = true;

                    //時刻同期
                    TimeSyncSettingDataModel timeSyncSettingInfo = null;
                    // One database call per offline device. When no settings come back,
                    // TimeSyncSettingInfo and TimeSync keep their defaults.
                    ASDBRemoteObjectManager.Instance.ASDB.GetTimeSyncSetting(device.EquipmentId, ref timeSyncSettingInfo);
                    if (timeSyncSettingInfo != null)
                    {
                        displayData.TimeSyncSettingInfo = timeSyncSettingInfo;
                        displayData.TimeSync = timeSyncSettingInfo.TimeSyncMasterFlag;
                    }

                    //DB情報
                    displayData.RecorderInfo = device;

                    //選択チェックボックス
                    displayData.IsChecked = true;

                    displayList.Add(displayData);
                }
            }

            return displayList;
        }

        /// <summary>
        /// GridViewの機器infoを取得
        /// </summary>
        /// <returns></returns>
        private List<EquipmentSettingDataModel> GetEquipmentInfoList()
        {
            List<EquipmentSettingDataModel> eqInfoList = new List<EquipmentSettingDataModel>();

            // Reads DeviceDataGrid.Items, so the result follows the grid's current order; only the
            // master row is left out.
            foreach (EquipmentSettingDataModel eqInfo in DeviceDataGrid.Items)
            {
                if (eqInfo.IsMaster) continue;
                eqInfoList.Add(eqInfo);
            }
            return eqInfoList;
        }

        #region オフライン登録
        /// <summary>
        /// オフライン登録
        /// </summary>
        private void OffLineSetting()
        {
            //選択しているデータの取得開始
            ManualAddDeviceWindow addWindow = new ManualAddDeviceWindow(this.GetEquipmentInfoList());
            // Uses _window directly, so SetRegisteredDevice or a search must have set it before
            // this action is chosen.
            addWindow.Owner = this._window;
            addWindow.DataContext = this._window.DataContext;
            // When the owner's DataContext is an AsmWindowViewModel, the dialog is enlarged by its
            // scale factors.
            AsmWindowViewModel ctx = this._window.DataContext as AsmWindowViewModel;
            if (ctx != null)
            {
                addWindow.Width = addWindow.Width * ctx.ScaleX;
                addWindow.Height = addWindow.Height * ctx.ScaleY;

            }

            addWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            addWindow.ShowDialog();
            if (addWindow.DialogResult == true)
            {
                // After OK each entered row is appended. Recorder rows show the time-sync controls
                // and start unchecked when _RecorderCount has already reached the maximum; for
                // example, count 2 and maximum 2 leaves a new recorder unchecked. The count itself
                // is not changed here.
                foreach (var row in addWindow.InputDataList)
                {

                    bool eableChecked = true;

                    if (row.EquipmentType == EquipmentSettingType.RECORDER)
                    {
                        row.ChkSyncTime = Visibility.Visible;
                        row.BtnSyncSetting = Visibility.Visible;

                        if (_RecorderCount >= _LicenceRecorderMax)
                        {
                            eableChecked = false;
                        }
                    }

                    row.IsChecked = eableChecked;

                    _eqSettingViewModelList.Add(row);
                }
            }
        }
        #endregion

        #region オフライン編集
        /// <summary>
        /// 編集
        /// </summary>
        private void EditSetting()
        {
            // Editing works on all non-master rows. DeviceEditWindow gets the whole list and a
            // start position.
            List<EquipmentSettingDataModel> eqInfoList = this.GetEquipmentInfoList();

            //一つでも選択されていない場合は処理を行わない
            if (eqInfoList.Where(prm => prm.IsChecked == true).DefaultIfEmpty(null).First() == null)
            {
                // Returns when no row is checked, because DefaultIfEmpty(null).First() yields null
                // for an empty filter.
                return;
            }

            // Grid indexes include the master at 0 while eqInfoList does not, hence the −1.
            // Example: grid row 3 maps to list index 2, and the master row (0) or no selection
            // (−1) maps to 0.
            int selectedIndex = (this.DeviceDataGrid.SelectedIndex > 0) ? this.DeviceDataGrid.SelectedIndex - 1 : 0;

            //選択しているデータの取得開始
            DeviceEditWindow addWindow = new DeviceEditWindow(DeviceEditWindow.EditModes.ALL, selectedIndex, eqInfoList);
            addWindow.Owner = this._window;
            addWindow.DataContext = this._window.DataContext;
            AsmWindowViewModel ctx = this._window.DataContext as AsmWindowViewModel;
            if (ctx != null)
            {
                addWindow.Width = addWindow.Width * ctx.ScaleX;
                addWindow.Height = addWindow.Height * ctx.ScaleY;
            }
            addWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            addWindow.ShowDialog();

            // After OK the collection is rebuilt in place: the master row stays at index 0, and
            // the dialog's EqModelList replaces all other rows. Clearing the same
            // ObservableCollection keeps the grid binding.
            if (addWindow.DialogResult == true)
            {
                // データの再設定
                EquipmentSettingDataModel masterData = _eqSettingViewModelList[0];
                _eqSettingViewModelList.Clear();
                _eqSettingViewModelList.Add(masterData);
                foreach (EquipmentSettingDataModel row in addWindow.EqModelList)
                {
                    _eqSettingViewModelList.Add(row);
                }
            }
        }
        #endregion

        #region 削除
        /// <summary>
        /// 機器の削除
        /// </summary>
        private void SelectedItemDelete()
        {
            //選択一覧取得OF逆に回して適用順になるようにする
            List<EquipmentSettingDataModel> DeleteelList = new List<EquipmentSettingDataModel>();

            // Walks the grid from bottom to top, so DeleteelList holds checked device rows in
            // reverse on-screen order. The master row is never collected.
            for (int itemIndex = DeviceDataGrid.Items.Count - 1; itemIndex >= 0; itemIndex--)
            {
                EquipmentSettingDataModel svm = (EquipmentSettingDataModel)DeviceDataGrid.Items[itemIndex];
                if (svm != null)
                    if (svm.IsChecked && !svm.IsMaster)
                    {
                        DeleteelList.Add(svm);
                    }
            }

            if (DeleteelList.Count > 0)
            {
                // Up to two confirmations are asked: one for the deletion itself and, for a
                // logged-on user whose AdminFlag is 0, a second one. Cancel on either leaves
                // everything unchanged.
                if (MessageBox.Show(SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0003, SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0004, MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                {
                    return;
                }

                //ユーザ情報取得
                UserDataModel userDataModel = null;

                // The logged-on user's record is also passed to each database delete, which uses
                // its user id to reinitialise equipment.
                ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userDataModel);
                if (userDataModel.AdminFlag == 0)
                {
                    if (MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_NO_ORDER, SettingMessageResource.COM_MSG_CAPTION_SET, MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }

                //削除処理の開始
                foreach (EquipmentSettingDataModel row in DeleteelList)
                {
                    // Online rows are removed from the equipment table by MAC, and offline rows
                    // from the offline table by MAC or IP.
                    if (!row.OffLineFlag)
                    {
                        this.DeteleEquipmentFromBD(row, userDataModel);
                    }
                    else
                    {
                        this.DeteleOffLineEquipmentFromBD(row);
                    }

                    // Each deleted recorder row returns one licence to _RecorderCount.
                    if (row.EquipmentType == EquipmentSettingType.RECORDER)
                    {
                        --_RecorderCount;
                    }

                    //画面書き換え
                    _eqSettingViewModelList.Remove(row);
                }

                // Once all rows are gone, HealthCheckRestart is called and device and child-reboot
                // change notifications go out, once for the whole batch.
                App.MasterWindow.HealthCheckRestart();

                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Device);
                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.RebootChild);
            }
        }
        #endregion

        #region 削除(インスタンス）
        /// <summary>
        /// 機器情報の削除
        /// </summary>
        /// <param name="targetData"> 削除対象機器情報 </param>
        private void DeteleEquipmentFromBD(EquipmentSettingDataModel targetData,
                                            UserDataModel userInfo)
        {
            // The table is reloaded, and the first record with the row's MAC is deleted by its
            // type code. Codes 0, 1, 2 and 5 each have their own delete method; other codes delete
            // nothing.
            Collection<EquipmentModel> colEquipment = new Collection<EquipmentModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref colEquipment);

            foreach (EquipmentModel model in colEquipment)
            {
                if (model.MacAddress == targetData.MacAddress)
                {
                    switch (model.EquipmentType)
                    {
                        case 0: DeleteRecorderFromDB(model, targetData, userInfo); break;
                        case 1: DeleteCameraFromDB(model, targetData, userInfo); break;
                        case 2: DeleteEncoderFromDB(model, targetData, userInfo); break;
                        case 5: DeleteNetworkMicFromDB(model, targetData, userInfo); break;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// オフライン機器情報の削除
        /// </summary>
        /// <param name="targetData"> 削除対象機器情報 </param>
        private void DeteleOffLineEquipmentFromBD(EquipmentSettingDataModel targetData)
        {
            Collection<EquipmentModel> colEquipment = new Collection<EquipmentModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetOffLineEquipmentInfoAllList(ref colEquipment);

            foreach (EquipmentModel model in colEquipment)
            {
                // Offline records without a MAC are matched by IP address, others by MAC; only the
                // first match is deleted.
                if (string.IsNullOrEmpty(model.MacAddress))
                {
                    if (model.IPAddress == targetData.IpAddress)
                    {
                        /// Macアドレスが無い場合は、IPアドレスが一致したら削除
                        ASDBRemoteObjectManager.Instance.ASDB.DeleteOffLineEquipmentInfo(model);
                        break;
                    }
                    continue;
                }
                if (model.MacAddress == targetData.MacAddress)
                {
                    ASDBRemoteObjectManager.Instance.ASDB.DeleteOffLineEquipmentInfo(model);
                    break;
                }
            }
        }

        /// <summary>
        /// 録画サーバーの削除
        /// </summary>
        /// <param name="targetData"> 削除対象機器情報 </param>
        private void DeleteRecorderFromDB(EquipmentModel equipment,
                                            EquipmentSettingDataModel targetData,
                                            UserDataModel userInfo)
        {
            /// 録画サーバーのときは、登録しているカメラと公開レベルを確認
            bool updateCamAuthLst = true;
            if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmEquipmentInfoUsage(equipment) != 0)
            {
                updateCamAuthLst = false;
            }

            // After the main record is deleted, any offline record for the same device is removed
            // too.
            ASDBRemoteObjectManager.Instance.ASDB.DeleteEquipmentInfo(equipment);
            this.DeteleOffLineEquipmentFromBD(targetData);

            // EquipmentInitializer runs with the deleting user's id, and then the alarm receiver
            // is reset. If that reset throws, the service is restarted instead.
            EquipmentInitializer.Initialize(userInfo.UserId);
            try
            {
                ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
            }
            catch (Exception)
            {
                RestartService.restart();
            }

            ///再起動の開始
            TimeLineRebootProgress timeLineReboot = new TimeLineRebootProgress(this);
            // A recorder deletion ends by starting a timeline reboot bound to this control.
            timeLineReboot.Start();
        }


        /// <summary>
        /// TLサービスのリブート(プログレスハンドラ
        /// </summary>
        /// <param name="? extends EventHandler> prm"></param>
        /// <param name="? extends DeviceData> prm"></param>
        private void tLServiceReboot(TimeLineServiceRebootControl.ServiceActionType serverAction)
        {
            // The message depends on whether the action is RebootRemoteReceiveTL or any other
            // action.
            string message = "";

            if (TimeLineServiceRebootControl.ServiceActionType.RebootRemoteReceiveTL == serverAction)
            {
                message = SettingMessageResource.SYSTEM_SETTING_0006_0001;
            }
            else
            {
                message = SettingMessageResource.SYSTEM_SETTING_0006_0002;
            }

            // プログレスを置く処理
            BackgroundWorker bw = new BackgroundWorker();
            // The worker's progress feeds the progress view, and bw_TimeLineRunWorkerCompleted
            // closes it. The worker is then handed to TimeLineServiceRebootControl together with
            // the action as an int.
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += bw_TimeLineRunWorkerCompleted;
            this.ShowProgressBar(message);

            TimeLineServiceRebootControl _timeLineRebootControl = new TimeLineServiceRebootControl();
            _timeLineRebootControl.ServiceAction = ((int)serverAction);
            _timeLineRebootControl.TimeLineServiceControl(bw);
        }

        /// <summary>
        /// カメラの削除
        /// </summary>
        /// <param name="targetData"> 削除対象機器情報 </param>
        private void DeleteCameraFromDB(EquipmentModel equipment,
                                        EquipmentSettingDataModel targetData,
                                        UserDataModel userInfo)
        {
            /// カメラのときは、登録しているカメラと公開レベルを確認
            bool updateCamAuthLst = true;
            if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmEquipmentInfoUsage(equipment) != 0)
            {
                updateCamAuthLst = false;
            }

            foreach (CameraModel cam in equipment.CameraList.Values)
            {
                if (ASDBRemoteObjectManager.Instance.ASDB.CheckCamId(cam.CameraId) > 0)
                {
                    /// カメラの公開レベルが設定されていたら、更新対象を0にして再起動
                    updateCamAuthLst = false;
                }
            }

            // The equipment record, with its cameras, is deleted before their public levels are
            // reset below.
            ASDBRemoteObjectManager.Instance.ASDB.DeleteEquipmentInfo(equipment);

            // After deletion, each camera id for which CheckCamId still returns more than 0 has
            // its public level reset by id.
            foreach (CameraModel cam in equipment.CameraList.Values)
            {
                if (ASDBRemoteObjectManager.Instance.ASDB.CheckCamId(cam.CameraId) > 0)
                {
                    /// カメラIDを元にカメラの公開レベルを初期化する
                    ASDBRemoteObjectManager.Instance.ASDB.InitializeCameraIdSpecifiedCamera(cam.CameraId);
                }
            }

            // The same reinitialisation and alarm-receiver reset as for recorders, with a service
            // restart on failure; cameras do not start a timeline reboot.
            EquipmentInitializer.Initialize(userInfo.UserId);
            try
            {
                ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
            }
            catch (Exception)
            {
                RestartService.restart();
            }
        }

        /// <summary>
        /// NetworkMicの削除
        /// </summary>
        /// <param name="targetData"> 削除対象機器情報 </param>
        private void DeleteNetworkMicFromDB(EquipmentModel equipment,
                                            EquipmentSettingDataModel targetData,
                                            UserDataModel userInfo)
        {
            /// カメラのときは、登録しているカメラと公開レベルを確認
            bool updateCamAuthLst = true;
            if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmEquipmentInfoUsage(equipment) != 0)
            {
                updateCamAuthLst = false;
            }

            // The mic setting is looked up by the id of camera 1 in the equipment's list.
            // ReturnCameraIcon is applied to its linked camera before the equipment is deleted.
            NetworkMicModel model = new NetworkMicModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetSelectNetworkMicSetting(equipment.CameraList[DEFAULT_CAMERA_NUM].CameraId, ref model);

            ReturnCameraIcon(model.LinkageCameraId);

            ASDBRemoteObjectManager.Instance.ASDB.DeleteEquipmentInfo(equipment);

            EquipmentInitializer.Initialize(userInfo.UserId);

            // Here a failing alarm-receiver reset is ignored, and no service restart follows.
            try
            {
                ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 連動カメラタイプを戻す
        /// </summary>
        /// <param name="cameraId"></param>
        private void ReturnCameraIcon(int cameraId)
        {
            const sbyte PanTiltType_NONE = 20;

            // 0 means no linked camera, so nothing is changed.
            if (cameraId == 0)
            {
                return;
            }

            Collection<EquipmentModel> colEquipment = null;

            /// 編集対象の１つのみの記述をするのは勿体無いので、
            /// Getのパラメータとして機器種別を渡し、その状態で全件取得している
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList((short)EQUIPMENT_TYPE_CAMERA, ref colEquipment) == ConstantManager.ErrorCode.NoError)
            {
                // Scans all camera equipment for the one whose camera 1 has the given id. Only if
                // that camera's PanTiltType is 201 are all its cameras set to PanTiltType_NONE and
                // the record saved; any other value leaves it as it is. The search stops at the
                // first match.
                foreach (EquipmentModel equipment in colEquipment)
                {
                    if (equipment.CameraList[DEFAULT_CAMERA_NUM].CameraId == cameraId)
                    {
                        if (equipment.CameraList[DEFAULT_CAMERA_NUM].PanTiltType != 201)
                        {
                            break;
                        }

                        foreach (CameraModel camera in equipment.CameraList.Values)
                        {
                            camera.PanTiltType = PanTiltType_NONE;
                        }
                        ASDBRemoteObjectManager.Instance.ASDB.UpdateIndependentEquipmentInfo(equipment);

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// エンコーダの削除
        /// </summary>
        /// <param name="targetData"> 削除対象機器情報 </param>
        private void DeleteEncoderFromDB(EquipmentModel equipment,
                                        EquipmentSettingDataModel targetData,
                                        UserDataModel userInfo)
        {
            /// 録画サーバーのときは、登録しているカメラと公開レベルを確認
            bool updateCamAuthLst = true;
            if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmEquipmentInfoUsage(equipment) != 0)
            {
                updateCamAuthLst = false;
            }

            // Encoders are deleted and reinitialised as cameras are, without camera-id resets, and
            // a failing alarm-receiver reset is ignored.
            ASDBRemoteObjectManager.Instance.ASDB.DeleteEquipmentInfo(equipment);

            EquipmentInitializer.Initialize(userInfo.UserId);

            try
            {
                ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
            }
            catch (Exception)
            {
            }
        }

        #endregion 削除(インスタンス）

        #region IPアドレス設定
        /// <summary>
        /// IPアドレス設定
        /// </summary>
        private void IpAddressSetting()
        {
            List<EquipmentSettingDataModel> eqInfoList = this.GetEquipmentInfoList();

            //一つでも選択されていない場合は処理を行わない
            if (eqInfoList.Where(prm => prm.IsChecked == true).DefaultIfEmpty(null).First() == null)
            {
                return;
            }

            // Same index mapping as EditSetting: grid positions are one ahead of eqInfoList
            // because of the master row.
            int selectedIndex = (this.DeviceDataGrid.SelectedIndex > 0) ? this.DeviceDataGrid.SelectedIndex - 1 : 0;

            //選択しているデータの取得開始
            DeviceEditWindow addWindow = new DeviceEditWindow(DeviceEditWindow.EditModes.IPAddress, selectedIndex, eqInfoList);
            addWindow.Owner = this._window;
            addWindow.DataContext = this._window.DataContext;
            AsmWindowViewModel ctx = this._window.DataContext as AsmWindowViewModel;
            if (ctx != null)
            {
                addWindow.Width = addWindow.Width * ctx.ScaleX;
                addWindow.Height = addWindow.Height * ctx.ScaleY;
            }
            addWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

            addWindow.ShowDialog();

            if (addWindow.DialogResult == true)
            {
                /// IPアドレスを変更した機器リストが来るので、IPアドレス反映のロジックを実行する
                this._changeIPAddressDeviceList.Clear();
                // Only rows the dialog marked IsChangedIPAddress are applied. The list is a field
                // because the worker started below reads it.
                foreach (EquipmentSettingDataModel row in addWindow.EqModelList)
                {
                    if (row.IsChangedIPAddress)
                    {
                        this._changeIPAddressDeviceList.Add(row);
                    }
                }

                if (this._changeIPAddressDeviceList.Count > 0)
                {
                    // A new worker is created per run and kept in _bw so the work method and
                    // CancelChangeIPAddress can reach its cancellation flag. No completion or
                    // progress handlers are attached; the work method drives the progress view
                    // itself.
                    this._bw = new BackgroundWorker();
                    this._bw.DoWork += new DoWorkEventHandler(bw_DoWorkChangeIPAddress);
                    this._bw.WorkerReportsProgress = true;
                    this._bw.WorkerSupportsCancellation = true;
                    this._bw.RunWorkerAsync();
                }
            }
            addWindow = null;
        }
        #endregion

        /// <summary>
        /// 機器検索動作時間チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckDeviceDetectTime()
        {
            bool bValid = true;
            // Read through the dispatcher so a background thread can call this. Valid means a
            // whole number from 5 to 30 inclusive: "" and "4" fail, "30" passes.
            this.Dispatcher.Invoke(new Action(() =>
            {
                int searchSeconds;
                if ((string.IsNullOrEmpty(this.SearchTime.Text)) || (int.TryParse(this.SearchTime.Text, out searchSeconds) == false) || (5 > searchSeconds) || (30 < searchSeconds))
                {
                    bValid = false;
                }
            }));

            return bValid;
        }

        #region IPアドレス変更
        /// <summary>
        /// Runs on the IP-change worker. It searches without a modal view, waits for the search
        /// callback, and pairs detected devices with the requested changes by MAC. It then sends
        /// the new addresses, waits for the setup callback, and writes results into the rows. Both
        /// waits use _lockEventChangeIPAddress, which the two completion callbacks set.
        /// </summary>
        public void bw_DoWorkChangeIPAddress(object sender, DoWorkEventArgs e)
        {
            // リセット
            this._lockEventChangeIPAddress.Reset();

            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "Start the device detection.");
            // Non-modal, because a modal view would keep StartDeviceDetection's Invoke from
            // returning to this thread. If the search does not start, the method ends here with no
            // view shown.
            if (!this.StartDeviceDetection(this._window, this.DeviceDetectionProgress_ChangedEventByChangedIPAddress, this.DeviceDetection_CompletedEventByChangedIPAddress, false))
            {
                return;
            }

            // Released by DeviceDetection_CompletedEventByChangedIPAddress.
            _lockEventChangeIPAddress.WaitOne();

            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, string.Format("Finished device detection. Result:{0}", (this._detectedDeviceArray != null)));

            // Cancellation is checked only here and after pairing. Once addresses are sent, the
            // run goes on to the end.
            if (_bw.CancellationPending)
            {
                this.CloseProgressBar();
                return;
            }

            // Null means the search failed, and its callback has already shown a message; only the
            // progress view is closed.
            if (_detectedDeviceArray != null)
            {
                List<DeviceData> devDataList = new List<DeviceData>();

                string macAddress = string.Empty;
                /// IPアドレス変更リストと実機比較用リストを比較し、実機データがあれば、IPアドレス変更の準備をする
                foreach (DeviceData targetDevice in _detectedDeviceArray)
                {
                    // For models containing "NX4", the detected MAC is raised by 1 before it is
                    // formatted and compared with the rows.
                    if (targetDevice.ModelName.Contains("NX4"))
                    {
                        macAddress = ConvertStandardMACAddressFormat(ConvertMACAddressIncrement(targetDevice.MACAddress.ToString()));
                    }
                    else
                    {
                        macAddress = ConvertStandardMACAddressFormat(targetDevice.MACAddress.ToString());
                    }
                    // The requested change is found by a substring match of the converted MAC
                    // within each row's MAC. Detected devices with no request are skipped.
                    EquipmentSettingDataModel dataModel
                        = _changeIPAddressDeviceList.Where(parm =>
                            parm.MacAddress.Contains(DeviceSettingAssistant.ConvertMacAddr(macAddress)))
                            .DefaultIfEmpty(null).First();
                    if (dataModel == null)
                    {
                        continue;
                    }

                    // A device that reports it cannot change its address gets an error result on
                    // its row and is left out of the update.
                    if (targetDevice.IPAddressChangeStatus != IPAddressChangeStatus.TRUE)
                    {
                        /// IPアドレスの変更ができない機器の場合
                        EquipmentSettingDataModel targetData
                            = this._eqSettingViewModelList.Where(parm => parm.MacAddress == macAddress)
                                                            .DefaultIfEmpty(null).First();
                        if (targetData != null)
                        {
                            targetData.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0029;
                            targetData.ErrorColor = true;
                            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG,
                                            string.Format("IPAddress:{0}. Model Name:{1} Result text:{2}",
                                                            targetData.IpAddress,
                                                            targetData.ModelName,
                                                            targetData.Result));
                        }
                    }
                    else
                    {
                        /// IPアドレスを変更できる機器の場合
                        targetDevice.IPAddress = IPAddress.Parse(dataModel.IpAddress);
                        // The requested address is written into the detected DeviceData, which is
                        // then sent as is.
                        devDataList.Add(targetDevice);
                    }
                }

                if (_bw.CancellationPending)
                {
                    this.CloseProgressBar();
                    return;
                }

                /// IPアドレス変更を実行する
                if (devDataList.Count > 0)
                {
                    // The bar text changes to the setup message, and progress continues from 30%
                    // in EventIPAddressSetupProgressChanged.
                    this._progress.ProgressStringChange(SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0030);
                    IPSetting ipSeting = new IPSetting();
                    // Setup reports through the two callbacks. A start error other than
                    // PSS_ERROR_NONE shows a message, and the method still goes on to wait for the
                    // completion event.
                    ErrorCode err = ipSeting.SetupIPAddress(devDataList.ToArray(), this.EventIPAddressSetupProgressChanged, this.EventIPAddressSetupCompleted);
                    if (err != ErrorCode.PSS_ERROR_NONE)
                    {
                        MessageBox.Show(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0003, SettingMessageResource.COM_MSG_CAPTION_SET);
                    }

                    /// Event完了待ち
                    this._lockEventChangeIPAddress.WaitOne();

                    // After setup, each sent device's row is found by the same MAC rule as above.
                    // Result 0 copies the new address to the row and clears its result; any other
                    // code shows the shared failure message with the error colour.
                    foreach (DeviceData data in devDataList)
                    {
                        if (data.ModelName.Contains("NX4"))
                        {
                            macAddress = ConvertStandardMACAddressFormat(ConvertMACAddressIncrement(data.MACAddress.ToString()));
                        }
                        else
                        {
                            macAddress = ConvertStandardMACAddressFormat(data.MACAddress.ToString());
                        }
                        EquipmentSettingDataModel targetData
                            = this._eqSettingViewModelList.Where(parm => parm.MacAddress == macAddress)
                                                            .DefaultIfEmpty(null).First();

                        if (targetData != null)
                        {
                            /// IPアドレス変更結果(resultCode)
                            /// 0000h：正常に処理を終了
                            /// 8400h：ＤＨＣＰの動作を停止
                            /// 8401h：CGIが動作していない
                            /// 8402h：ＦＴＰサーバーが動作していない
                            /// 8403h：設定を無視
                            /// 84FDh：設定の保存に失敗
                            /// 84FFh：ＩＰアドレスの取得に失敗
                            /// 9FFEh：バッファオーバーフロー
                            if (data.Result == 0)
                            {
                                targetData.IpAddress = (data.IPAddress).ToString();
                                targetData.Result = string.Empty;
                                targetData.ErrorColor = false;
                            }
                            else if (data.Result >= 0x8400 && data.Result <= 0x8406)
                            {
                                /// 機種固有エラーの場合は、共通エラーとして処理
                                targetData.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0031;
                                targetData.ErrorColor = true;
                            }
                            else
                            {
                                targetData.Result = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0031;
                                targetData.ErrorColor = true;
                            }

                            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG,
                                            string.Format("IPAddress:{0}. Model Name:{1} Result code:{2} Result text:{3}",
                                                            targetData.IpAddress,
                                                            targetData.ModelName,
                                                            data.Result,
                                                            targetData.Result
                                                            ));
                        }
                    }
                }

                else
                {
                    /// IPアドレス変更対象がない場合はプログレスバーを100%まで表示してダイアログを消す
                    /// ⇒プログレスバーの周期スレッドの実行を待たないと表示されない
                    this._progress.ProgressChange(100);
                }
            }

            // Reached at the end of every run that was not cancelled or stopped earlier. Closing
            // the view also re-enables the main window that the non-modal view disabled.
            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "Finished IPAddress changes.");

            this.CloseProgressBar();
        }

        /// <summary>
        /// IPアドレス変更キャンセル
        /// </summary>
        private void CancelChangeIPAddress()
        {
            // Does nothing before the first IP change. Otherwise it only requests cancellation,
            // which the worker sees at its next CancellationPending check.
            if (this._bw == null) { return; }

            _bw.CancelAsync();
        }

        /// <summary>
        /// IPアドレス変更の進捗状況変更コールバック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="? extends EventArgs> prm"></param>
        private void EventIPAddressSetupProgressChanged(object sender, IPAddressSetupProgressChangedEventArgs e)
        {
            int defaultvalue = 30; //すでに30 ％動いているので

            // Setup progress fills the remaining 70% on top of the 30% used by the search.
            // Example: 50% gives 0.5 × 70 + 30 = 65.
            int value = (int)(((float)e.ProgressPercentage / 100) * 70) + defaultvalue;

            this._progress.ProgressChange(value);
        }

        /// <summary>
        /// IPアドレス変更完了コールバック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="? extends EventArgs> prm"></param>
        private void EventIPAddressSetupCompleted(object sender, IPAddressSetupCompletedEventArgs e)
        {
            // Releases the second wait in bw_DoWorkChangeIPAddress.
            this._lockEventChangeIPAddress.Set();
        }

        /// <summary>
        /// MACアドレスの増分を表形式で返却する。（FromDevice）
        /// </summary>
        /// <param name="orgMacAddress"></param>
        /// <returns></returns>
        private string ConvertMACAddressIncrement(string orgMacAddress)
        {
            // Empty or null input yields an empty string.
            if (string.IsNullOrEmpty(orgMacAddress))
            {
                return string.Empty;
            }
            // Dashes are removed, and the hex value is increased by 1, printed upper-case and
            // padded to 12 digits. Example: "00-11-22-33-44-FF" becomes "001122334500".
            // "FFFFFFFFFFFF" would become 13 digits, which ConvertStandardMACAddressFormat then
            // returns unformatted.
            return (Convert.ToString(
                Convert.ToInt64(orgMacAddress.Replace("-", ""), 16) + 1, 16)
                ).ToUpper().PadLeft(MAC_ADDRESS_LENGTH, '0');
        }

        /// <summary>
        /// MACアドレスの標準表形式（FromDevice）
        /// </summary>
        /// <param name="orgMacAddress"></param>
        /// <returns></returns>
        private string ConvertStandardMACAddressFormat(string orgMacAddress)
        {
            // Input that is not exactly 12 characters, including already dashed text, is returned
            // as is.
            if (string.IsNullOrEmpty(orgMacAddress) || orgMacAddress.Length != MAC_ADDRESS_LENGTH)
            {
                return orgMacAddress;
            }
            else
            {
                // Splits 12 characters into six dashed pairs: "0011223344FF" becomes
                // "00-11-22-33-44-FF".
                return string.Format("{0}-{1}-{2}-{3}-{4}-{5}"
                                        , orgMacAddress.Substring(0, 2)
                                        , orgMacAddress.Substring(2, 2)
                                        , orgMacAddress.Substring(4, 2)
                                        , orgMacAddress.Substring(6, 2)
                                        , orgMacAddress.Substring(8, 2)
                                        , orgMacAddress.Substring(10, 2)
                                        );
            }
        }

        #endregion

        #region データグリッドのソート順
        private void DataGridSortingHandler(object sender, System.Windows.Controls.DataGridSortingEventArgs e)
        {
            DataGridColumn dgc = e.Column;

            // The master row is taken out so it is not sorted, and it is put back at index 0 at
            // the end.
            EquipmentSettingDataModel master = this._eqSettingViewModelList[0];
            this._eqSettingViewModelList.RemoveAt(0);

            // The direction flips with each click; a column with no direction yet, or a descending
            // one, sorts ascending.
            ListSortDirection lsd = dgc.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;

            List<EquipmentSettingDataModel> returnCollection = this._eqSettingViewModelList.ToList<EquipmentSettingDataModel>();
            // EquipmentType is ordered by the enum names as strings, not by their numeric values.
            if (dgc.SortMemberPath == "EquipmentType") //機器種別は文字順でのソートがしょうに合わないため、明示的な比較を行う
            {
                if (lsd == ListSortDirection.Ascending)
                {
                    returnCollection = _eqSettingViewModelList.OrderBy(n => n.EquipmentType.ToString()).ToList<EquipmentSettingDataModel>();
                }
                else
                {
                    returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.EquipmentType.ToString()).ToList<EquipmentSettingDataModel>();
                }
            }
            else if (dgc.SortMemberPath == "IpAddress")
            {
                /// IPアドレスの各オクテットを数値として並び替える
                System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, List<EquipmentSettingDataModel>>>>> tmpB
                    = new System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, List<EquipmentSettingDataModel>>>>>();
                foreach (EquipmentSettingDataModel item in _eqSettingViewModelList)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ipaddr:" + item.IpAddress);

                    /// オフライン機器でIPアドレスが不明になっている状態で、この処理を行うと例外が発生する為
                    /// ソート順を0.0.0.0に固定する
                    string[] splIpAddr = item.IpAddress.Split(new char[] { '.' });
                    int a1 = 0, a2 = 0, a3 = 0, a4 = 0;
                    if (!int.TryParse(splIpAddr[0], out a1) || !int.TryParse(splIpAddr[1], out a2) || !int.TryParse(splIpAddr[2], out a3) || !int.TryParse(splIpAddr[3], out a4))
                    {
                        a1 = 0;
                        a2 = 0;
                        a3 = 0;
                        a4 = 0;
                    }

                    /// データを格納する器を作成
                    if (!tmpB.ContainsKey(a1))
                    {
                        tmpB.Add(a1, new System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, List<EquipmentSettingDataModel>>>>());
                    }
                    if (!tmpB[a1].ContainsKey(a2))
                    {
                        tmpB[a1].Add(a2, new System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, List<EquipmentSettingDataModel>>>());
                    }
                    if (!tmpB[a1][a2].ContainsKey(a3))
                    {
                        tmpB[a1][a2].Add(a3, new System.Collections.Generic.SortedList<int, List<EquipmentSettingDataModel>>());
                    }
                    if (!tmpB[a1][a2][a3].ContainsKey(a4))
                    {
                        tmpB[a1][a2][a3].Add(a4, new List<EquipmentSettingDataModel>());
                    }

                    tmpB[a1][a2][a3][a4].Add(item);
                }

                returnCollection = new List<EquipmentSettingDataModel>();
                foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, List<EquipmentSettingDataModel>>>>> d1 in tmpB)
                {
                    foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.SortedList<int, System.Collections.Generic.SortedList<int, List<EquipmentSettingDataModel>>>> d2 in d1.Value)
                    {
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.SortedList<int, List<EquipmentSettingDataModel>>> d3 in d2.Value)
                        {
                            foreach (System.Collections.Generic.KeyValuePair<int, List<EquipmentSettingDataModel>> d4 in d3.Value)
                            {
                                foreach (EquipmentSettingDataModel item in d4.Value)
                                {
                                    returnCollection.Add(item);
                                }
                            }
                        }
                    }
                }
                /// 降順の場合
                if (lsd == ListSortDirection.Descending)
                {
                    // Descending order is the ascending result reversed, so equal addresses come
                    // out in the reverse of their previous order.
                    returnCollection.Reverse();
                }
            }
            else
            {
                // Other columns sort with OrderBy or OrderByDescending on the matching property;
                // any unlisted column sorts by No.
                if (_eqSettingViewModelList.Count > 0)
                {
                    switch (dgc.SortMemberPath)
                    {
                        case "EquipmentType":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.EquipmentType.ToString()).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.EquipmentType.ToString()).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case "IpAddress":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.IpAddress).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.IpAddress).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case "HttpPort":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.HttpPort).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.HttpPort).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case "ModelName":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.ModelName).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.ModelName).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case "Result":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.Result).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.Result).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case "CameraName":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.CameraName).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.CameraName).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case "MacAddress":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.MacAddress).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.MacAddress).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case "Version":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.Version).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.Version).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case "SerialNo":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.SerialNo).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.SerialNo).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case COL_NAME_USERNAME:
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.UserName).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.UserName).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        case "FtpPort":
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.FtpPort).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.FtpPort).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                        default:
                            if (lsd == ListSortDirection.Ascending)
                            {
                                returnCollection = _eqSettingViewModelList.OrderBy(n => n.No).ToList<EquipmentSettingDataModel>();
                            }
                            else
                            {
                                returnCollection = _eqSettingViewModelList.OrderByDescending(n => n.No).ToList<EquipmentSettingDataModel>();
                            }
                            break;
                    }
                }
            }
            returnCollection.Insert(0, master);

            // A new collection replaces the field, and the grid is rebound to it, so the grid and
            // later code see the sorted rows.
            this._eqSettingViewModelList = new ObservableCollection<EquipmentSettingDataModel>(returnCollection);

            this.DeviceDataGrid.ItemsSource = _eqSettingViewModelList;

            // Stored on the column so the next click flips from this direction.
            dgc.SortDirection = lsd;

            // Marks the event handled so the grid does not apply its own sort on top of this one.
            e.Handled = true;
        }
        #endregion

        #region
        /// <summary>
        /// パスワード　入力開始
        /// </summary>
        private void SetAllPassword()
        {
            // Relies on the master row coming first, so _NewPassword is updated before any checked
            // row is reached. If the master's password equals the stored one, the method returns
            // without touching other rows.
            foreach (EquipmentSettingDataModel e in this._eqSettingViewModelList)
            {
                if (e.IsMaster)
                {
                    if (_NewPassword == (e.PassBox as PasswordBox).Password) return;
                    _NewPassword = (e.PassBox as PasswordBox).Password;
                    e.Password = _NewPassword;
                    e.ViewPassword = ConvertPasswordChar((e.PassBox as PasswordBox).Password, (e.PassBox as PasswordBox).PasswordChar);

                }
                else if (e.IsChecked && e.PassBox != null)
                {
                    (e.PassBox as PasswordBox).Password = _NewPassword;
                    // Each checked row with a PasswordBox gets the new password in the box, in
                    // Password, and masked in ViewPassword.
                    e.Password = _NewPassword;
                    e.ViewPassword = ConvertPasswordChar((e.PassBox as PasswordBox).Password, (e.PassBox as PasswordBox).PasswordChar);
                }
            }
        }

        /// <summary>
        /// 管理侑ユーザー名入力開始
        /// </summary>
        private void SetAllUserName()
        {
            foreach (EquipmentSettingDataModel e in this._eqSettingViewModelList)
            {
                if (e.IsMaster)
                {
                    // Same pattern for the user name: if the master is unchanged, the method
                    // returns at once; otherwise every checked row gets the master's name.
                    if (_AllUserName == e.UserName) return;
                    _AllUserName = e.UserName;
                }
                else if (e.IsChecked)
                {
                    e.UserName = _AllUserName;
                }
            }
        }

        void Pass_Gotfocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.DataGridCell sendercell = sender as System.Windows.Controls.DataGridCell;
            // Captured at Loaded priority so the cell's final foreground and font are read.
            // Cell_Edit applies them to the password editor.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                _PasswordForeGround = sendercell.Foreground;
                _PasswordFontFamily = sendercell.FontFamily;
            }), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        private void Cell_Edit(object sender, System.Windows.Controls.DataGridPreparingCellForEditEventArgs e)
        {
            // Only template columns get this treatment; text columns edit normally.
            if (!(e.Column is System.Windows.Controls.DataGridTemplateColumn)) return;

            e.EditingElement.Focus();

            EquipmentSettingDataModel dat = e.EditingElement.DataContext as EquipmentSettingDataModel;

            // Deferred until Loaded so the row's PasswordBox can take focus and styling after the
            // edit template is in place.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (dat.PassBox != null)
                {
                    (dat.PassBox as PasswordBox).Focus();
                    (dat.PassBox as PasswordBox).Foreground = _PasswordForeGround;
                    (dat.PassBox as PasswordBox).FontFamily = _PasswordFontFamily;
                }
            }), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        private void Cell_Editend(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            EquipmentSettingDataModel dat;
            // At most one of these casts succeeds. A text column bound to UserName starts the bulk
            // copy of the user name. A template column on the master row starts the bulk copy of
            // the password; on any other row it copies that row's own PasswordBox into Password
            // and ViewPassword.
            System.Windows.Controls.DataGridTextColumn txtCol = e.Column as System.Windows.Controls.DataGridTextColumn;
            System.Windows.Controls.DataGridTemplateColumn ptCol = e.Column as System.Windows.Controls.DataGridTemplateColumn;

            dat = e.EditingElement.DataContext as EquipmentSettingDataModel;
            // Rows that are not EquipmentSettingDataModel are ignored.
            if (dat == null) return;

            if (txtCol != null)
            {
                if (txtCol.SortMemberPath == COL_NAME_USERNAME)
                {
                    SetAllUserName();
                }
            }
            else if (ptCol != null)
            {
                if (dat.IsMaster)
                {
                    SetAllPassword();
                }
                else if (dat.PassBox != null)
                {
                    dat.ViewPassword = ConvertPasswordChar((dat.PassBox as PasswordBox).Password, (dat.PassBox as PasswordBox).PasswordChar);
                    dat.Password = (dat.PassBox as PasswordBox).Password;
                }
            }
        }

        /// 「*」表示
        public static string ConvertPasswordChar(string pas, char mask)
        {
            // Returns one mask character per character of the password: ("abc", '*') gives "***",
            // and an empty password gives an empty string. A null password throws on Length.
            string maskedPassword = string.Empty;

            for (int n = 0; n < pas.Length; n++)
            {
                maskedPassword += mask.ToString();
            }
            return maskedPassword;
        }
        #endregion
        #endregion
    }
}
