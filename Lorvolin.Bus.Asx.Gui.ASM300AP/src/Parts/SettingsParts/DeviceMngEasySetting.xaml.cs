/*
 * Runs a three-step device setup wizard hosted in tabs: step 1 finds devices on the network, step
 * 2 registers them, and step 3 sends the configuration. When Next is pressed and some found
 * devices still have a factory address or no registered user, an IP dialog opens. If the user
 * confirms it, an asynchronous chain runs: an automatic IP search, a completion callback that
 * assigns new addresses, a background thread that waits and detects devices again, and a
 * completion handler that sets user credentials and then moves to step 2. The chain shares
 * _defaultEquipmentList, _ipDialog and _progress, so the list and the dialog must exist before any
 * callback fires. Each stage's handlers are kept in static EquipmentDetection fields so the same
 * delegate instances can later be detached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using static Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents.SettingContent;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Paneta = Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.AdminConsole.PSSSDK;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// DeviceMngEasySetting.xaml の相互作用ロジック
    /// </summary>
    public partial class DeviceMngEasySetting : Grid
    {
        // <Define>
        // 機器タイプ
        private const string GXE100 = "GXE100";
        private const string GXE500 = "GXE500";
        /// <summary>
        /// NX400 is the only model name this file compares against; a recorder counts as a
        /// factory-default device only when its model name equals it exactly.
        /// </summary>
        private const string NX400 = "NX400";
        // 機器初期値と比較するIPアドレス
        private const string CAMERA_INIT_IPADDRESS = "192.168.0.10";
        /// <summary>
        /// Together with the camera address above, these exact string comparisons in
        /// CreateDefaultEquipmentList decide which devices still hold their factory address.
        /// </summary>
        private const string RECORDER_INIT_IPADDRESS = "192.168.0.250";
        // ライセンス機器台数の初期値
        private const int LICENCE_RECORDER_COUNT = 100;
        // </Define>

        // <Define>
        private IPEasySettingDialog _ipDialog = null;
        private List<EquipmentSettingTreeNodeViewModel> _recoderTreeViewList = null;
        /// <summary>
        /// Holds the devices that need an IP change or user setup, built when Next is pressed. Its
        /// items are the same objects shown in the step 1 grid, so result and error fields set on
        /// them show up there. The later callbacks read it, and it is replaced after credentials
        /// are sent.
        /// </summary>
        private ObservableCollection<EquipmentSettingDataModel> _defaultEquipmentList = null;
        /// <summary>
        /// Replaced on every ShowProgressBar call; the IP callbacks and the detection thread update
        /// whichever instance is current at the time.
        /// </summary>
        private EquipmentProgressView _progress;
        /// <summary>
        /// Owner window that is handed to the step 2 and step 3 views.
        /// </summary>
        private Window _window = null;
        /// <summary>
        /// Finish callback; it is passed to the step 3 view and also invoked from
        /// SendResultCompleteBtn_Click when set.
        /// </summary>
        private FinishEquipmentSetting _delegate;
        /// <summary>
        /// Back callback, forwarded to the step 1 view so that its own back action returns to the
        /// caller.
        /// </summary>
        private FinishEquipmentSetting _delegateBack;
        // </Define>
        // <ui object>
        private EasySettingInnerDeviceDetection _deviceDetection = new EasySettingInnerDeviceDetection();
        /// <summary>
        /// The step views are created once with this control and reused, so moving back and forward
        /// only swaps tab content and keeps each view's state.
        /// </summary>
        private AdvancedSettingInnerCameraRegister _cameraRegister = new AdvancedSettingInnerCameraRegister(true);
        private AdvancedSettingInnerSendConfig _sendResult = new AdvancedSettingInnerSendConfig();
        // </ui object>

        public DeviceMngEasySetting(Window window, FinishEquipmentSetting delegateBackEquipmentSetting, FinishEquipmentSetting delegateFinishEquipmentSetting)
        {
            // Must run first, because the Step1, Step2 and SendResult tabs used below are defined
            // in XAML.
            InitializeComponent();
            _delegate = delegateFinishEquipmentSetting;
            _delegateBack = delegateBackEquipmentSetting;

            // イベント登録
            _deviceDetection.NextBtn.Click += new RoutedEventHandler(Step1NextBtn_Click);
            // The detection button runs detection again, and a change of grid selection loads a
            // snapshot preview of the selected device.
            _deviceDetection.DetectionBtn.Click += new RoutedEventHandler(Step1DetectionBtn_Click);
            _deviceDetection.DeviceDataGrid.CurrentCellChanged += new EventHandler<EventArgs>(DeviceDataGrid_CurrentCellChanged);
            // Lets the detection view's own back action reach the caller without going through
            // this control.
            _deviceDetection.DelegateBackEquipmentSetting += this._delegateBack;

            // Step 2 reports forward and back through delegates rather than routed events: forward
            // opens the send-result tab and back returns to step 1.
            this._cameraRegister.DelegateGoToSetUpRecordingDisplay = this.Step2SendBtn_Click;
            this._cameraRegister.DelegateGoToAddDeviceDisplay = this.Step2BackBtn_Click;

            // Step 3's back delegate returns to the step 2 tab.
            this._sendResult.DelegateBack = this.Step3BackBtn_Click;
            this._window = window;
            // ShowProgressBar centres the progress window on TargetWindow, so it is set here once.
            this._deviceDetection.TargetWindow = window;

            // Only step 1 gets content at construction; the other tabs are filled as the wizard
            // moves forward.
            this.Step1.Content = this._deviceDetection;
        }

        #region Ste1 イベント制御

        /// <summary>ステップ1 次へボタンイベント</summary>
        private void Step1NextBtn_Click(object sender, RoutedEventArgs e)
        {
            // Also sets DefaultIPFlg on qualifying items as a side effect, which the loop below
            // reads.
            _defaultEquipmentList = CreateDefaultEquipmentList(_deviceDetection.EqSettingDataModelList);
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Step1: Clicked [Next] button. Default device count = " + _defaultEquipmentList.Count);
            bool ipAutoChange = false;
            // An empty list means every device is already usable, so the dialog is skipped and the
            // method falls through to step 2.
            if (_defaultEquipmentList.Count > 0)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, string.Format("Step1: Exist the default device(s). Count:{0}", _defaultEquipmentList.Count));
                foreach (EquipmentSettingDataModel data in _defaultEquipmentList)
                {
                    // A single device that allows an address change is enough for the full dialog.
                    // Example: two cameras flagged NoUserRegist but not at the factory address
                    // leave ipAutoChange false, so the dialog opens in OnlyUser mode.
                    if (data.DefaultIPFlg)
                    {
                        ipAutoChange = true;
                        break;
                    }
                }
                IPEasySettingDialog.DisplayMode mode = IPEasySettingDialog.DisplayMode.ALL;
                if (!ipAutoChange) 
                {
                    mode = IPEasySettingDialog.DisplayMode.OnlyUser;
                }

                // 自動IP設定ダイアログ 表示
                this._ipDialog = new IPEasySettingDialog(_deviceDetection.EqDetection.EasyIpSettingInfo, mode);
                // The dialog is modal and owned by the hosting window, so ShowDialog blocks until
                // the user closes it.
                this._ipDialog.Owner = Window.GetWindow(this);
                this._ipDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                this._ipDialog.ShowActivated = true;
                this._ipDialog.ShowDialog();
                // Confirming starts AutoIPSetting, which reaches step 2 only at the end of its own
                // flow. Cancelling goes straight to step 2 with the devices unchanged.
                if (this._ipDialog.DialogResult == true)
                {
                    AutoIPSetting(this._ipDialog, _defaultEquipmentList);
                }
                else
                {
                    this.GoToStep2();
                }
                // Returns so that the GoToStep2 call below does not run a second time.
                return;
            }

            this.GoToStep2();
        }
        #endregion

        #region ステップ1
        /// <summary>機器検出を開始します</summary>
        public void startDeviceDetection()
        {
            // Public entry point used by the host; the detection itself runs inside the step 1
            // view.
            _deviceDetection.startDeviceDetection();
        }

        /// <summary>ステップ1 再取得ボタンイベント</summary>
        private void Step1DetectionBtn_Click(object sender, RoutedEventArgs e)
        {
            // The re-detection flag is set before starting so the detection view can tell a retry
            // from the first run.
            _deviceDetection.IsReDetection = true;
            startDeviceDetection();
        }
        #endregion

        #region 共通イベント
        /// <summary>ステップ1,ステップ3 画像プレビュー変更通知</summary>
        private void DeviceDataGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the work on the UI thread, and the async lambda lets the snapshot
            // download run off that thread while the UI stays responsive.
            this.Dispatcher.BeginInvoke(new Action(async () =>
            {
                if (_deviceDetection.DeviceDataGrid.SelectedItem != null)
                {
                    // 機器選択
                    EquipmentSettingDataModel targetData = _deviceDetection.DeviceDataGrid.SelectedItem as EquipmentSettingDataModel;
                    // Master rows have no preview, so the previous preview is left as it is.
                    if (targetData.IsMaster == true)
                    {
                        // なにもしない
                        return;
                    }
                    // IPアドレス更新
                    _deviceDetection.txtImageIPAddress.Text = targetData.IpAddress;
                    _deviceDetection.txtImageEquipmentTitle.Text = targetData.CameraName;
                    // The old image is cleared before the fetch so it is not shown beside the new
                    // address and name while the download runs.
                    _deviceDetection.PreviewCanvas.Source = null;
                    System.Drawing.Bitmap bmp = null;
                   
                    // The snapshot call is given the device's port, type, model, credentials and
                    // SSL flag, and runs on the thread pool.
                    await Task.Run(() => bmp = ImageAssistant.GetSnapshotForEquipmentSetting(targetData.IpAddress, targetData.HttpPort, targetData.EquipmentType, targetData.ModelName,targetData.UserName,targetData.Password,targetData.SslFlag));
                
                    if(bmp != null)
                    {
                        // The using block disposes the GDI bitmap once it has been converted into
                        // a WPF image for the preview.
                        using (bmp)
                        {
                            _deviceDetection.PreviewCanvas.Source 
                                 = ImageAssistant.ConvertBitmapToBitmapImage(bmp, ImageAssistant.ConvertImageFormat.JPG);
                        }
                    }
                    else
                    {
                        // A null snapshot leaves the preview empty.
                        _deviceDetection.PreviewCanvas.Source = null;
                    }
                    
                }
            }));
        }
        #endregion

        #region ステップ2
        /// <summary>"ステップ2 設定情報の反映を行う前"に呼び出し</summary>
        private void Step2SendBtn_Click(List<AdvancedSettingTreeNodeViewModel> treeInfoList, Dictionary<string, RecorderBinModel> binInfo, List<AdvancedSettingTreeNodeViewModel> eqList)
        {
            // 画面遷移
            this.SendResult.IsSelected = true;
            // The send-result view is attached only when step 2 moves forward, so step 3 always
            // shows the view fed by the latest tree data.
            this.SendResult.Content = this._sendResult;
            // The finish delegate goes along with the data so the step 3 view can signal when the
            // wizard is done.
            this._sendResult.SetEquipmentInfo(_window, treeInfoList, _delegate, binInfo); // 設定反映実行
        }

        /// <summary>ステップ2 戻るボタンイベント</summary>
        private void Step2BackBtn_Click()
        {
            // Clearing step 2's content means the next GoToStep2 puts the camera register view
            // back and refills it with SetEquipmentInfo.
            this.Step1.IsSelected = true;
            this.Step2.Content = null;
        }
        #endregion

        #region ステップ3
        /// <summary>ステップ3 戻るボタンイベント</summary>
        private void Step3BackBtn_Click()
        {
            // 画面遷移
            this.Step2.IsSelected = true;
            // Clears step 3 so that returning forward attaches it again with fresh data.
            this.SendResult.Content = null;
        }

        /// <summary>ステップ3 終了ボタンイベント</summary>
        private void SendResultCompleteBtn_Click()
        {
            // 終了後（ボタンイベントが発生した時に動作)
            if (this._delegate != null)
            {
                // The finish callback is optional; nothing happens when none was supplied.
                this._delegate();
            }
        }
        #endregion

        #region private method
        /// <summary>
        /// デフォルトIP、NoUser、デフォルトIP&NoUserの機器情報を取得
        /// <param name="equipmentList">機器検出情報</param>
        /// <return>デフォルトIP、NoUser、デフォルトIP&NoUserの機器リスト</return>
        /// </summary>
        private ObservableCollection<EquipmentSettingDataModel> CreateDefaultEquipmentList(ObservableCollection<EquipmentSettingDataModel> equipmentList)
        {
            // Builds a new collection but adds the original item objects, so flags set here also
            // change the rows shown in step 1.
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Device count = " + equipmentList.Count);
            ObservableCollection<EquipmentSettingDataModel> defaultList = new ObservableCollection<EquipmentSettingDataModel>();
            foreach (EquipmentSettingDataModel data in equipmentList)
            {
                // Master rows are never candidates for an IP or user change.
                if (!data.IsMaster)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Device Type = " + data.EquipmentType + ", IpAddr = " + data.IpAddress + ", No User = " + data.NoUserRegist);
                    // A row qualifies as a camera at the camera factory address, as an NX400
                    // recorder at the recorder factory address, or as any device with no
                    // registered user.
                    if ((data.EquipmentType == EquipmentSettingType.Camera && data.IpAddress == CAMERA_INIT_IPADDRESS) || (data.EquipmentType == EquipmentSettingType.Recoder && data.ModelName == NX400 && data.IpAddress == RECORDER_INIT_IPADDRESS) || data.NoUserRegist)
                    {
                        // DefaultIPFlg is set only when the address is the factory one and the
                        // device reports IPAddressChangeStatus.Allow. Example: a camera at the
                        // factory address with any other status is still listed (for user setup)
                        // but does not turn on the full IP dialog.
                        if ((data.EquipmentType == EquipmentSettingType.Camera && data.IpAddress == CAMERA_INIT_IPADDRESS && data.DeviceData.IPAddressChangeStatus == IPAddressChangeStatus.Allow) || (data.EquipmentType == EquipmentSettingType.Recoder && data.ModelName == NX400 && data.IpAddress == RECORDER_INIT_IPADDRESS && data.DeviceData.IPAddressChangeStatus == IPAddressChangeStatus.Allow))
                        {
                            data.DefaultIPFlg = true;
                        }
                        // Rows that only lack a user are added without the flag.
                        defaultList.Add(data);
                    }
                }
            }
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Device count = " + defaultList.Count);
            return defaultList;
        }

        /// <summary>
        /// 機器初期値が存在した場合、初期値の機器情報を機器検出情報に結合
        /// </summary>
        private void ChangeDeviceMatchList()
        {
            // Works on a copy so the detection list can be iterated while entries are removed from
            // it.
            ObservableCollection<EquipmentSettingDataModel> equipmentList = new ObservableCollection<EquipmentSettingDataModel>(_deviceDetection.EqSettingDataModelList);
            foreach (EquipmentSettingDataModel dataModel in _deviceDetection.EqSettingDataModelList)
            {
                if (!dataModel.IsMaster)
                {
                    // Copies the password typed into the grid's PasswordBox into the model, so the
                    // empty-password check in GoToStep2 sees what the user entered.
                    PasswordBox txtPassword = dataModel.PassBox as PasswordBox;
                    if (txtPassword != null)
                    {
                        dataModel.Password = txtPassword.Password;
                    }
                    foreach (EquipmentSettingDataModel defaultData in _defaultEquipmentList)
                    {
                        if (!defaultData.IsMaster)
                        {
                            // Compares MACs as strings; a default entry matching any detected
                            // non-master row is removed from the copy by object equality.
                            if (dataModel.MacAddress.ToString() == defaultData.MacAddress.ToString())
                            {
                                equipmentList.Remove(defaultData);
                            }
                        }
                    }
                }
            }

            // 初期値登録を一番下に追加
            foreach (EquipmentSettingDataModel defaultData in _defaultEquipmentList)
            {
                if (!defaultData.IsMaster)
                {
                    equipmentList.Add(defaultData);
                }
            }
            // Replacing the list refreshes the step 1 grid with the reordered rows.
            _deviceDetection.EqSettingDataModelList = equipmentList;
        }

        /// <summary>
        /// ステップ2へ移動
        /// </summary>
        private void GoToStep2()
        {
            // Must run before the count below so passwords typed in the grid are already in the
            // models.
            ChangeDeviceMatchList();
            // Counts non-master rows missing either a user name or a password; a row missing both
            // counts once.
            int invalidCount = _deviceDetection.EqSettingDataModelList.Where(data => !data.IsMaster && (string.IsNullOrEmpty(data.UserName) || string.IsNullOrEmpty(data.Password))).ToList().Count;
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Invalid count = " + invalidCount);
            bool display = true;
            if (invalidCount > 0)
            {
                // OK/Cancel with Cancel as the default; closing the dialog or pressing Cancel
                // keeps the wizard on step 1.
                ASMMessageBox msgDialog = new ASMMessageBox(SettingMessageResource.EASY_SETTING_INNER_DEVICE_DETECTION_0004, "", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.Cancel);
                // Switches the dialog to software rendering once it has loaded.
                msgDialog.Loaded += MsgDialog_Loaded;

                var window = Window.GetWindow(this);
                // Sizing follows the host view model's scale. Example: ScaleX 1.5 gives a width of
                // 950 × 1.5 = 1425, while the height keeps its own value times ScaleY.
                msgDialog.DataContext = window.DataContext;
                var vm = window.DataContext as AsmWindowViewModel;
                if (vm != null)
                {
                    msgDialog.Width = 950 * vm.ScaleX;
                    msgDialog.Height = msgDialog.Height * vm.ScaleY;
                }
                msgDialog.Owner = Window.GetWindow(this);
                msgDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                msgDialog.ShowActivated = true;
                if (msgDialog.ShowDialog() == false || msgDialog.Result == MessageBoxResult.Cancel)
                {
                    display = false;
                }
            }
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Go to Step2 = " + display.ToString());
            // ステップ2 登録機種へカメラ情報を追加
            if (display == true)
            {
                // カメラ登録方法（ステップ2）
                List<EquipmentSettingDataModel> displayEqList = _deviceDetection.EqSettingDataModelList.Where(data => !data.IsMaster).ToList();

                // 機器台数制限
                int recoderCnt = 0;
                // The limits start from constants and are then overwritten through ref by the
                // licence option info; only the recorder limit filters the list below.
                int iMaxCountDevice = Paneta.ConstantManager.Instance.GetAsInt("MaxRecorder");
                int iMaxCountCamera = Paneta.ConstantManager.Instance.GetAsInt("MaxIndependenceCamera");
                int iMaxCountEncoder = Paneta.ConstantManager.Instance.GetAsInt("MaxIndependenceEncoder");
                int iMaxCountNetworkMic = Paneta.ConstantManager.Instance.GetAsInt("MaxIndependenceNetworkMic");
                Paneta.LicenceKeyManage.Instance.GetOptionInfoCountFromRegistKeyInfoOptionList(ref iMaxCountDevice, ref iMaxCountCamera, ref iMaxCountEncoder, ref iMaxCountNetworkMic);
                List<EquipmentSettingDataModel> validEqList = new List<EquipmentSettingDataModel>();
                // Recorders past the limit are dropped in list order while other types are always
                // kept. Example: with a limit of 2 and rows recorder, camera, recorder, recorder,
                // validEqList holds the first two recorders and the camera, and recoderCnt ends at
                // 3.
                foreach (EquipmentSettingDataModel data in displayEqList)
                {
                    if (data.EquipmentType == EquipmentSettingType.Recoder)
                    {
                        recoderCnt++;
                        if (recoderCnt <= iMaxCountDevice)
                        {
                            validEqList.Add(data);
                        }
                    }
                    else
                    {
                        validEqList.Add(data);
                    }
                }

                // Warns only when recorders were dropped; Cancel stays on step 1, and OK continues
                // with the trimmed list.
                if (recoderCnt > iMaxCountDevice)
                {
                    ASMMessageBox msgDialog = new ASMMessageBox(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0002, "", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Information, System.Windows.MessageBoxResult.Cancel);
                    msgDialog.Loaded += MsgDialog_Loaded;

                    var window = Window.GetWindow(this);
                    msgDialog.DataContext = window.DataContext;
                    var vm = window.DataContext as AsmWindowViewModel;
                    if (vm != null)
                    {
                        msgDialog.Width = 950 * vm.ScaleX;
                        msgDialog.Height = msgDialog.Height * vm.ScaleY;
                    }
                    msgDialog.Owner = window;
                    msgDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    msgDialog.ShowActivated = true;
                    if (msgDialog.ShowDialog() == false || msgDialog.Result == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }
                // ステップ2へ
                this.Step2.IsSelected = true;
                this.Step2.Content = this._cameraRegister;
                // Step 2 receives both the trimmed list and the full list of non-master rows.
                this._cameraRegister.SetEquipmentInfo(validEqList, displayEqList, this._window);
            }
        }

        /// <summary>ダイアログを作成後の初回イベント。ソフトウェアレンダリングにする。(子ダイアログの表示が遅い為)</summary>
        private void MsgDialog_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Window msgwin = sender as Window;
            if (msgwin != null)
            {
                // Gets the dialog's composition target through its HwndSource and switches it to
                // SoftwareOnly only if it is not already in that mode.
                var comp = ((System.Windows.Interop.HwndSource)PresentationSource.FromVisual(msgwin)).CompositionTarget;
                if (comp.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                {
                    comp.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }
            }
        }

        /// <summary>自動IP設定</summary>
        private void AutoIPSetting(IPEasySettingDialog ipDialog, ObservableCollection<EquipmentSettingDataModel> defaultEquipmentList)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Default device count = " + defaultEquipmentList.Count);

            // The IPSetting is built from the dialog's parameters; IPAddressSetupCompletedEvent
            // later builds another one from the same dialog.
            IPSetting ipSetting = new IPSetting(ipDialog.Param);
            // An empty result means no listed device needs a new address, so the code takes the
            // user-only branch instead of the network search.
            DeviceData[] defaultData = ipSetting.CreateDeviceDataByIPAuto(defaultEquipmentList, ipDialog.Param);

            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Default IPAddress device count = " + defaultData.Length);
            if (defaultData.Length > 0)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Start the device detection.");

                // The handlers are stored in static fields so that every later subscribe and
                // unsubscribe uses the same delegate instances.
                EquipmentDetection.CompEventIPAddrSet = new IPAddressSetupCompletedEventHandler(this.IPAddressSetupCompletedEvent);
                EquipmentDetection.ChangeEventIPAddrSet = new IPAddressSetupProgressChangedEventHandler(this.IPAddressSetupProgressChangedEvent);
                this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupCompleted += EquipmentDetection.CompEventIPAddrSet;
                this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupProgressChanged += EquipmentDetection.ChangeEventIPAddrSet;
                    
                // Non-modal: the master window is disabled and the progress window returns at
                // once, so the search can start right after.
                this.ShowProgressBar(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0007, false);

                // 自動IP設定
                ErrorCode result = ipSetting.SearchNetWorkIPAutoSetting(defaultEquipmentList, this._deviceDetection.EqDetection.EasyIpSettingInfo);
                // A failed start detaches the handlers, marks every default row with the error
                // text, closes the progress window and stays on step 1.
                if (result != ErrorCode.Success)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, string.Format("[ERROR] The device detection was error terminated. ret:{0}", result));
                    this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupCompleted -= EquipmentDetection.CompEventIPAddrSet;
                    this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupProgressChanged -= EquipmentDetection.ChangeEventIPAddrSet;

                    MessageBox.Show(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0002, SettingMessageResource.COM_MSG_CAPTION_SET);
                    foreach (EquipmentSettingDataModel data in defaultEquipmentList)
                    {
                        data.Result = SettingMessageResource.DEVICE_MNG_EASY_SETTING_0002;
                        data.ErrorColor = true;
                    }
                    this.CloseProgressBar();
                    return;
                }
            }
            else
            {
                // NoUserのみの場合、ここでユーザ&パスワード設定実行
                List<EquipmentSettingDataModel> noUserList = defaultEquipmentList.Where(data => data.NoUserRegist).ToList();
                if (noUserList != null)
                {
                    List<EquipmentSettingDataModel> nouserDataList = new List<EquipmentSettingDataModel>();
                    foreach (EquipmentSettingDataModel data in defaultEquipmentList)
                    {
                        if (data.NoUserRegist)
                        {
                            nouserDataList.Add(data);
                        }
                    }
                    if (nouserDataList.Count > 0)
                    {
                        this.ShowProgressBar(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0008, false);
                        // Each device adds an equal integer share of the progress. Example: 3
                        // devices give 100 / 3 = 33 each, so the bar ends at 99.
                        int progressNum = 100 / nouserDataList.Count;
                        string userName = ipDialog.txtUserName.Text;
                        string password = ipDialog.txtPassword.Password;
                        // The sender gets the user name, the password and its re-entry from the
                        // dialog.
                        SendCgiForEquipmentSetting sendCgi = new SendCgiForEquipmentSetting(userName, password, ipDialog.txtRePassword.Password);
                        ObservableCollection<EquipmentSettingDataModel> dataModelList = new ObservableCollection<EquipmentSettingDataModel>();
                        int totalProgress = 0;
                        foreach (EquipmentSettingDataModel data in nouserDataList)
                        {
                            // Each call sends a one-item list so the progress can be advanced
                            // after every device.
                            dataModelList.Clear();
                            dataModelList.Add(data);
                            dataModelList = sendCgi.SendCgiUserAuthSetting(dataModelList);
                            // DeviceStatus after the call decides success. On Normal, the
                            // credentials are copied into the row and its PasswordBox, the masked
                            // view text is rebuilt, and the no-user flag and icon are cleared.
                            if (data.DeviceStatus == DeviceStatus.Normal)
                            {
                                // データバインド削除対応
                                data.Result = string.Empty;
                                data.ErrorColor = false;
                                data.UserName = userName;
                                data.Password = password;
                                PasswordBox txtPassword = data.PassBox as PasswordBox;
                                // The PasswordBox stored on the row is written as well so the grid
                                // shows the new password; its PasswordChar is used to build
                                // ViewPassword.
                                txtPassword.Password = password;
                                data.ViewPassword = EasySettingInnerDeviceDetection.ConvertPasswordChar(password, txtPassword.PasswordChar);
                                data.NoUserRegist = false;
                                data.Icon = ResourceAssistant.GetResources("states_normal") as System.Windows.Media.Brush;
                            }
                            else
                            {
                                // A failed device keeps its no-user flag and shows an error result
                                // in the grid.
                                data.Result = SettingMessageResource.DEVICE_MNG_EASY_SETTING_0010;
                                data.ErrorColor = true;
                            }
                            totalProgress += progressNum;
                            _progress.ProgressChange(totalProgress);
                        }
                        // Step 2 is entered even when some devices failed; GoToStep2 then asks
                        // about rows still missing credentials.
                        this.CloseProgressBar();
                        this.GoToStep2();
                    }
                    else
                    {
                        this.GoToStep2();
                    }
                }
            }
        }

        /// <summary>プログレスバーを開く</summary>
        private void ShowProgressBar(string message, bool showModal = true)
        {
            // Each call creates a new window and replaces the field, so only the latest instance
            // is reachable afterwards.
            this._progress = new EquipmentProgressView(Visibility.Collapsed);
            // Owned by TargetWindow when it is set, otherwise by the window hosting this control.
            this._progress.Owner = this._deviceDetection.TargetWindow != null ? this._deviceDetection.TargetWindow : Window.GetWindow(this);
            // Centres the window on TargetWindow. Example: Top 100, Height 800 and a progress
            // height of 200 give 100 + 400 − 100 = 400.
            this._progress.Top = _deviceDetection.TargetWindow.Top + (int)(_deviceDetection.TargetWindow.Height /2) - (int)(_progress.Height / 2);
            this._progress.Left = _deviceDetection.TargetWindow.Left + (int)(_deviceDetection.TargetWindow.Width/2) - (int)(_progress.Width / 2);
            this._progress.ProgressChange(0);
            this._progress.ProgressStringChange(message);
            // The modal path blocks until the window closes; every call in this file passes false.
            if (showModal == true)
            {
                this._progress.ShowDialog();
            }
            else
            {
                // 他のウィンドウを使用不可にする
                App.MasterWindow.IsEnabled = false;
                // Show returns at once, so the caller keeps running while the window is open.
                this._progress.Show();
            }
        }

        /// <summary>IPアドレス設定進捗取得（MyIPの最大8割程度まで）</summary>
        private void IPAddressSetupProgressChangedEvent(object sender, IPAddressSetupProgressChangedEventArgs e)
        {
            // Both stages show the same message; only the log line differs. Count[0] is the send
            // or ping count, and Count[1] the assigned count.
            string message = string.Empty;
            if (e.Kind == IPAddressSetupKind.SendPacket)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Send Count = " + e.Count[0]);
                message = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0030;// 機器のIPアドレスを設定中
            }
            else
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "PingSend Count = " + e.Count[0] + ", Assigned Count = " + e.Count[1]);
                message = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0030;// 機器のIPアドレスを設定中
            }
            _progress.ProgressStringChange(message);
            // The percentage comes straight from the library event.
            _progress.ProgressChange(e.ProgressPercentage);
        }

        /// <summary>プログレスバーを閉じる</summary>
        private void CloseProgressBar()
        {
            // Runs on the progress window's dispatcher so that the worker thread in
            // ThreadDeviceDetectionAfterAutoAssignIPAddresses can also call it.
            _progress.Dispatcher.Invoke(() =>
            {
                _progress.Close();
                // 他のウィンドウを使用可にする
                if (App.MasterWindow.IsEnabled == false)
                {
                    // The master window is re-enabled only if it was disabled, then focused and
                    // activated.
                    App.MasterWindow.IsEnabled = true;
                    App.MasterWindow.Focus();
                    App.MasterWindow.Activate();
                }
            });
        }

        /// <summary>IPAddressSetupCompleted発生時</summary>
        private void IPAddressSetupCompletedEvent(object sender, IPAddressSetupCompletedEventArgs e)
        {
            // Handlers are removed on entry so stages do not stack subscriptions; the Ping success
            // path adds them again for the send stage.
            this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupCompleted -= EquipmentDetection.CompEventIPAddrSet;
            this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupProgressChanged -= EquipmentDetection.ChangeEventIPAddrSet;
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, string.Format("AssignIPAddressAuto callback. kind:{0} result:{1}", e.Kind, e.Result));

            // Kind Ping reports the end of the search that SearchNetWorkIPAutoSetting started.
            if (e.Kind == IPAddressSetupKind.Ping)
            {
                switch (e.Result)
                {
                    case ErrorCode.Success:
                        // Built again from the stored dialog's parameters, so _ipDialog must still
                        // be set when this callback arrives.
                        IPSetting ipSetting = new IPSetting(this._ipDialog.Param);
                        this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupCompleted += EquipmentDetection.CompEventIPAddrSet;
                        this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupProgressChanged += EquipmentDetection.ChangeEventIPAddrSet;

                        _progress.ProgressChange(0);
                        _progress.ProgressStringChange(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0009);
                        // Each found device is matched to a default row by its converted MAC; the
                        // first match receives the new address in both the row and its DeviceData.
                        foreach (DeviceData deviceData in e.Devices)
                        {
                            foreach (EquipmentSettingDataModel dataModel in this._defaultEquipmentList)
                            {
                                if (!dataModel.IsMaster)
                                {
                                    if (DeviceSettingAssistant.ConvertMacAddr(deviceData.MACAddress.ToString()) == dataModel.MacAddress)
                                    {
                                        dataModel.IpAddress = deviceData.IPAddress.ToString();
                                        dataModel.DeviceData.IPAddress = deviceData.IPAddress;
                                        break;
                                    }
                                }
                            }
                        }
                        // Sends the new addresses; the result comes back through this same handler
                        // with Kind SendPacket.
                        ErrorCode ret = ipSetting.SetNetWorkIPAutoSetting(this._defaultEquipmentList, this._deviceDetection.EqDetection.EasyIpSettingInfo) ;
                        if (ret == ErrorCode.Success)
                        {
                            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Assign new IPAddress was started. Please wait...");
                        }
                        else
                        {
                            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, string.Format("[ERROR] Assign new IPAddress was error terminated. result:{0}", ret));
                            this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupCompleted -= EquipmentDetection.CompEventIPAddrSet;
                            this._deviceDetection.EqDetection.EasyIpSettingInfo.IPAddressSetupProgressChanged -= EquipmentDetection.ChangeEventIPAddrSet;
                            MessageBox.Show(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0003, SettingMessageResource.COM_MSG_CAPTION_SET);
                            this.CloseProgressBar();
                        }
                        break;
                    // The search result and a cancel each show their own message and close the
                    // progress window; any other result leaves the window open.
                    case ErrorCode.NetWorkIPAutoSetting:
                        MessageBox.Show(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0004, SettingMessageResource.COM_MSG_WARNING_TITLE);
                        this.CloseProgressBar();
                        break;
                    case ErrorCode.Cancel:
                        MessageBox.Show(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0005, SettingMessageResource.COM_MSG_CAPTION_SET);
                        this.CloseProgressBar();
                        break;
                }
            }
            else if (e.Kind == IPAddressSetupKind.SendPacket)
            {
                // Kind SendPacket reports the end of the address assignment started above.
                switch (e.Result)
                {
                    case ErrorCode.Success:
                        APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Assign new IPAddress was normal completed. Waiting for reboot devices...");
                        _progress.ProgressStringChange(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0012);
                        // A separate thread is used because the follow-up step sleeps while the
                        // devices reboot; the progress window stays open meanwhile.
                        new Thread(new ThreadStart(this.ThreadDeviceDetectionAfterAutoAssignIPAddresses)) { Name = "Thread device detection after auto assign IPAddresses." }.Start();
                        break;
                    case ErrorCode.Cancel:
                        MessageBox.Show(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0006, SettingMessageResource.COM_MSG_WARNING_TITLE);
                        this.CloseProgressBar();
                        break;
                    case ErrorCode.NetWorkIPAutoSetting:
                        MessageBox.Show(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0005, SettingMessageResource.COM_MSG_CAPTION_SET);
                        this.CloseProgressBar();
                        break;
                }
            }
        }

        /// <summary>IPアドレス自動割当後の機器検出</summary>
        private void ThreadDeviceDetectionAfterAutoAssignIPAddresses()
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, "Start the device detection. Please wait...");

            // 機器検出を開始
            Thread.Sleep(60000); // 60秒
            // Detection handlers are attached only after the wait, again through static fields so
            // that DeviceDetection_CompletedEvent can detach them.
            EquipmentDetection.ChangeEvent = new DeviceDetectionProgressChangedEventHandler(DeviceDetectionProgress_ChangedEvent);
            EquipmentDetection.CompEvent = new DeviceDetectionCompletedEventHandler(this.DeviceDetection_CompletedEvent);
            this._deviceDetection.EqDetection.EasyIpSettingInfo.DeviceDetectionCompleted += EquipmentDetection.CompEvent;
            this._deviceDetection.EqDetection.EasyIpSettingInfo.DeviceDetectionProgressChanged += EquipmentDetection.ChangeEvent;

            _progress.ProgressChange(0);
            _progress.ProgressStringChange(SettingMessageResource.EASY_SETTING_INNER_DEVICE_DETECTION_0002);

            // busy取得しok待る
            do
            {
                // Polls IsBusy every 10 ms; the loop body always runs at least once, so there is a
                // wait of at least 10 ms.
                Thread.Sleep(10); // 10ms
            }
            while (this._deviceDetection.EqDetection.EasyIpSettingInfo.IsBusy);

            // Only starts detection; the devices arrive in DeviceDetection_CompletedEvent.
            ErrorCode result = this._deviceDetection.EqDetection.EasyIpSettingInfo.StartDeviceDetection();
            // A failed start detaches the handlers, closes the progress window and shows a warning
            // without reaching step 2.
            if (result != ErrorCode.Success)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, string.Format("[ERROR] The device detection was error terminated for after auto assign IPAddresses. Result:{0}", result));
                this._deviceDetection.EqDetection.EasyIpSettingInfo.DeviceDetectionCompleted -= EquipmentDetection.CompEvent;
                this._deviceDetection.EqDetection.EasyIpSettingInfo.DeviceDetectionProgressChanged -= EquipmentDetection.ChangeEvent;
                this.CloseProgressBar();
                MessageBox.Show(SettingMessageResource.EASY_SETTING_INNER_DEVICE_DETECTION_0001, SettingMessageResource.COM_MSG_WARNING_TITLE);
            }
        }
        
        /// <summary>機器検出進捗取得</summary>
        private void DeviceDetectionProgress_ChangedEvent(object sender, DeviceDetectionProgressChangedEventArgs e)
        {
            // Forwards the library's percentage to the progress window.
            _progress.ProgressChange(e.ProgressPercentage);
        }

        /// <summary>機器検出終了取得</summary>
        private void DeviceDetection_CompletedEvent(object sender, DeviceDetectionCompletedEventArgs e)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, string.Format("The device detection was terminated. Result:{0}", e.Result));
            if (e.Result == ErrorCode.Success)
            {
                List<DeviceData> devList = new List<DeviceData>();
                int matchCnt = 0;
                // Copies the event's devices into a local list and logs each address.
                foreach (DeviceData list in e.Devices)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.LOG_INFO, string.Format("Detection device :" + list.IPAddress));
                    devList.Add(list);
                }
                foreach (DeviceData list in devList)
                {
                    foreach (EquipmentSettingDataModel dataModel in _defaultEquipmentList)
                    {
                        if (!dataModel.IsMaster)
                        {
                            // Works on a clone so the MAC adjustment below leaves the device in
                            // e.Devices unchanged.
                            DeviceData data = list.Clone();
                            // For models whose name contains "NX", the MAC is read as hex,
                            // increased by one and padded to 12 uppercase digits. Example:
                            // 00000000000F becomes 000000000010.
                            if (list.ModelName.IndexOf("NX") >= 0)
                            {
                                // 裏MAC補正する前に、MACマッチング
                                string newMac = Convert.ToString(Convert.ToInt64(list.MACAddress.ToString(), 16) + 1, 16).ToUpper().PadLeft(12, '0');
                                data.MACAddress = PhysicalAddress.Parse(newMac);
                            }
                            // Counts each pair of detected device and default row whose MACs are
                            // equal.
                            if (DeviceSettingAssistant.ConvertMacAddr(data.MACAddress.ToString()) == dataModel.MacAddress.ToString())
                            {
                                matchCnt++;
                            }
                            data = null;
                        }
                    }
                }
                // When the count differs from the number of default rows, each row is checked
                // again against the unadjusted MACs with Contains: rows not found get an error,
                // and found rows are cleared. When the counts are equal, the results are left as
                // they were.
                if (matchCnt != _defaultEquipmentList.Count)
                {
                    foreach (EquipmentSettingDataModel dataModel in _defaultEquipmentList)
                    {
                        // DefaultIfEmpty(null).First() yields null when no detected device
                        // matches.
                        DeviceData defaultData = devList.Where(parm => DeviceSettingAssistant.ConvertMacAddr(parm.MACAddress.ToString()).Contains(dataModel.MacAddress)).DefaultIfEmpty(null).First();
                        if (defaultData == null)
                        {
                            dataModel.Result = SettingMessageResource.DEVICE_MNG_EASY_SETTING_0011;
                            dataModel.ErrorColor = true;
                        }
                        else
                        {
                            dataModel.Result = string.Empty;
                            dataModel.ErrorColor = false;
                        }
                    }
                }

                // The detection handlers are detached before the credentials are sent, so a later
                // detection starts with no stale subscription.
                this._progress.ProgressStringChange(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0008);
                this._deviceDetection.EqDetection.EasyIpSettingInfo.DeviceDetectionCompleted -= EquipmentDetection.CompEvent;
                this._deviceDetection.EqDetection.EasyIpSettingInfo.DeviceDetectionProgressChanged -= EquipmentDetection.ChangeEvent;

                SendCgiForEquipmentSetting sendCgi = null;
                string userName = string.Empty;
                string password = string.Empty;
                string rePassword = string.Empty;
                // The dialog's controls are read through the dispatcher because WPF controls must
                // be accessed on the thread that owns them.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    userName = this._ipDialog.txtUserName.Text;
                    password = this._ipDialog.txtPassword.Password;
                    rePassword = this._ipDialog.txtRePassword.Password;
                }));
                sendCgi = new SendCgiForEquipmentSetting(userName, password, rePassword);

                // ユーザ認証（Digest）
                this._defaultEquipmentList = sendCgi.SendCgiUserAuthSetting(this._defaultEquipmentList);

                // ユーザ認証設定後の処理
                foreach (EquipmentSettingDataModel eqItem in this._defaultEquipmentList)
                {
                    if (eqItem.DeviceStatus == DeviceStatus.Normal)
                    {
                        eqItem.Result = string.Empty;
                        eqItem.ErrorColor = false;
                        eqItem.UserName = userName;
                        eqItem.Password = password;
                        // The PasswordBox, masked text and icon are updated through the
                        // dispatcher, while the plain model fields are set directly.
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            PasswordBox txtPassword = eqItem.PassBox as PasswordBox;
                            txtPassword.Password = password;
                            eqItem.ViewPassword = EasySettingInnerDeviceDetection.ConvertPasswordChar(password, txtPassword.PasswordChar);
                            eqItem.Icon = ResourceAssistant.GetResources("states_normal") as System.Windows.Media.Brush;
                        }));
                        eqItem.NoUserRegist = false;
                    }
                    else
                    {
                        eqItem.Result = SettingMessageResource.DEVICE_MNG_EASY_SETTING_0010;
                        eqItem.ErrorColor = true;
                    }
                }

                // 機器検出視点の後の処理（ステップ2に遷移（recorder情報取得））
                // プログレス解除
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.CloseProgressBar();
                    this.GoToStep2();
                }));
            }
            else
            {
                // A failed detection only detaches the handlers and closes the progress window;
                // the wizard stays on step 1 without a message.
                this._deviceDetection.EqDetection.EasyIpSettingInfo.DeviceDetectionCompleted -= EquipmentDetection.CompEvent;
                this._deviceDetection.EqDetection.EasyIpSettingInfo.DeviceDetectionProgressChanged -= EquipmentDetection.ChangeEvent;
                this.CloseProgressBar();
            }
        }
        #endregion
    }
}
