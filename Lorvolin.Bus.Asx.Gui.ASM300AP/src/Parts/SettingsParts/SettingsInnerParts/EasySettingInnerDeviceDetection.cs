/*
 * Runs a network device search and shows the results in an editable DataGrid, whose first row
 * holds a user name and password that are copied to the other rows. startDeviceDetection checks
 * the search time, sets static progress and completion handlers on the detection object and opens
 * a modal progress window. The completion handler closes that window, filters the found devices
 * and calls DgrDeviceUpdate. DgrDeviceUpdate rebuilds the bound collection from the detected
 * devices plus stored equipment that was not found, grouping rows by equipment type unless
 * IsReDetection is set. The cell edit handlers and the custom sort handler keep the bulk-setting
 * row at index 0, which the bulk-setting loops rely on.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Threading;
    using System.Windows.Input;
    using System.Net.NetworkInformation;
    using System.ComponentModel;
    using System.Text;

    using Lorvolin.Bus.Asx.Logic.Setting;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.AdminConsole.PSSSDK;
    using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
    using static Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents.SettingContent;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.FW.Equipments;

    /// <summary>
    /// EasySettingInnerDeviceDetection.xaml の相互作用ロジック
    /// </summary>
    public partial class EasySettingInnerDeviceDetection : Grid
    {
        /// <summary>
        /// MACアドレス文字列長
        /// </summary>
        private const int MAC_ADDRESS_LENGTH = 12;

        /// <summary>
        /// UserNameｶﾗﾑ名
        /// </summary>
        private const string COL_NAME_USERNAME = "UserName";

        /// <summary>
        /// 機器検索時の進捗ﾊﾞｰ
        /// </summary>
        private EquipmentProgressView _progress;

        /// <summary>
        /// ターゲット
        /// </summary>
        private Window _targetWindow;

        /// <summary>
        /// 機器検索
        /// </summary>
        private EquipmentDetection _eqDetection;

        /// <summary>
        /// パスワードの文字色
        /// </summary>
        private Brush _PasswordForeGround;

        /// <summary>
        /// パスワードのフォント
        /// </summary>
        private FontFamily _PasswordFontFamily;

        /// <summary>
        /// ボタンデレゲート
        /// </summary>
        private FinishEquipmentSetting _delegateBackEquipmentSetting;

        /// <summary>
        /// 再検索判定
        /// </summary>
        public bool IsReDetection { get; set; }

        /// <summary>
        /// ボタンデレゲート
        /// </summary>
        public FinishEquipmentSetting DelegateBackEquipmentSetting
        {
            get { return this._delegateBackEquipmentSetting; }
            set { this._delegateBackEquipmentSetting = value; }
        }

        /// <summary>
        /// 機器検索結果(機器登録一時ﾘｽﾄ)
        /// </summary>
        private ObservableCollection<EquipmentSettingDataModel> _eqSettingDataModelList = new ObservableCollection<EquipmentSettingDataModel>();

        /// <summary>
        /// パスワード一括設定用
        /// </summary>
        private string _NewPassword = string.Empty;

        /// <summary>
        /// ﾕｰｻﾞ名一括設定用
        /// </summary>
        private string _AllUserName = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EasySettingInnerDeviceDetection()
        {
            // InitializeComponent must run first, because the named controls used below
            // (DeviceDataGrid, SearchTime, BackBtn) are created by it.
            this.InitializeComponent();
            // 初期化
            this.IsReDetection = false;

            // 検索結果表示用
            this.DeviceDataGrid.ItemsSource = this._eqSettingDataModelList;

            // DataGrid編集監視
            this.DeviceDataGrid.PreparingCellForEdit += new EventHandler<DataGridPreparingCellForEditEventArgs>(Cell_Edit);
            // Cell_Edit focuses and restyles a row's PasswordBox when a template column starts
            // editing. Cell_Editend copies values typed in the first row to the other rows when
            // editing ends.
            this.DeviceDataGrid.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(Cell_Editend);

            // DataGrid並べ替え監視
            this.DeviceDataGrid.Sorting += new DataGridSortingEventHandler(this.DataGridSortingHandler);

            // 一括変更用 パスワード文字色をセット
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                // パスワード文字色取得
                this._PasswordForeGround = ResourceAssistant.GetResources("ASMSelectedForegroundBrush") as Brush;
                // パスワードフォント取得
                this._PasswordFontFamily = this.SearchTime.FontFamily;
            }),
            DispatcherPriority.Loaded);

            // バックボタンイベント登録
            this.BackBtn.Click += new RoutedEventHandler(this.BackBtn_Click);

            // 機器検索初期設定
            this._eqDetection = EquipmentDetection.Instance;
        }

        /// <summary>
        /// BackBtnClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void BackBtn_Click(object sender, RoutedEventArgs e)
        {
            // The Back button does nothing until a handler has been assigned through
            // DelegateBackEquipmentSetting.
            if (this._delegateBackEquipmentSetting != null)
            {
                this._delegateBackEquipmentSetting();
            }
        }

        #region DeviceDetectionProcess
        /// <summary>
        /// 機器検索開始
        /// </summary>
        public void startDeviceDetection()
        {
            // Accepts only a whole number of seconds from 5 to 30; for example "4", "31" or "ab"
            // show the error message and no search starts. The int.Parse further down cannot fail,
            // because this check has already parsed the same text.
            int searchSeconds;
            // 機器検索時間設定
            if (string.IsNullOrEmpty(this.SearchTime.Text) || !int.TryParse(this.SearchTime.Text, out searchSeconds) || (searchSeconds < 5) || (searchSeconds > 30))
            {
                MessageBox.Show(SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0001);
                return;
            }

            // 機器検索ｲﾍﾞﾝﾄ
            EquipmentDetection.ChangeEvent = new DeviceDetectionProgressChangedEventHandler(this.DeviceDetectionProgress_ChangedEvent);
            // The handlers are stored in static members of EquipmentDetection, so each call
            // replaces any handlers set earlier. They are set before the search starts so that its
            // notices reach this grid.
            EquipmentDetection.CompEvent = new DeviceDetectionCompletedEventHandler(this.DeviceDetection_CompletedEvent);

            // 機器検索ｽﾀｰﾄ
            this._progress = null;
            // _progress was cleared just above, so progress notices that arrive before the window
            // exists are ignored by DeviceDetectionProgress_ChangedEvent.
            ErrorCode code = this._eqDetection.startDeviceDetection(int.Parse(this.SearchTime.Text));

            // 進捗ﾊﾞｰ
            if (code == ErrorCode.DONE)
            {
                // ShowProgressBar opens a modal window, so the lines after this call run only
                // after that window has been closed.
                this.ShowProgressBar();
            }

            // ﾕｰｻﾞ･ﾊﾟｽﾜｰﾄﾞ一時退避文字列
            this._AllUserName = string.Empty;
            // The remembered bulk values are cleared, so the first row's next user name or
            // password is compared against an empty string in SetAllUserName and SetAllPassword.
            this._NewPassword = string.Empty;

            // 機器検索未実行時
            if (code != ErrorCode.DONE)
            {
                // On failure ShowProgressBar was never called, so _progress is still null and
                // CloseProgressBar returns at once; the user sees only the error message.
                this.CloseProgressBar();

                StringBuilder messageValue = new StringBuilder();
                messageValue.AppendLine(SettingMessageResource.EASY_SETTING_INNER_DEVICE_DETECTION_0001);
                MessageBox.Show(messageValue.ToString());
            }
        }

        /// <summary>
        /// 機器検索時の進捗ﾊﾞｰを表示
        /// </summary>
        private void ShowProgressBar()
        {
            this._progress = new EquipmentProgressView(Visibility.Collapsed);
            // Owner falls back to the window that contains this grid when TargetWindow has not
            // been set.
            this._progress.Owner = this._targetWindow != null ? this._targetWindow : Window.GetWindow(this);
            // Centres the progress window on TargetWindow, truncating each half to int. For
            // example, an 800×600 target at Left 100, Top 50 with a 300×100 progress window gives
            // Top = 50 + 300 − 50 = 300 and Left = 100 + 400 − 150 = 350.
            this._progress.Top = this._targetWindow.Top + (int)(this._targetWindow.Height / 2) - (int)(this._progress.Height / 2);
            this._progress.Left = this._targetWindow.Left + (int)(this._targetWindow.Width / 2) - (int)(this._progress.Width / 2);

            // Starts at 0 percent with the searching message; later percentages arrive through
            // DeviceDetectionProgress_ChangedEvent.
            this._progress.ProgressChange(0);
            this._progress.ProgressStringChange(SettingMessageResource.EASY_SETTING_INNER_DEVICE_DETECTION_0002);
            // ShowDialog blocks the caller until CloseProgressBar closes this window.
            this._progress.ShowDialog();
        }

        /// <summary>
        /// 機器検索状況ｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DeviceDetectionProgressChangedEventArgs</param>
        private void DeviceDetectionProgress_ChangedEvent(object sender, DeviceDetectionProgressChangedEventArgs e)
        {
            // ﾌﾟﾛｸﾞﾚｯｼﾌﾞﾊﾞｰ
            if (this._progress == null)
            {
                // Progress notices that arrive while no window exists are dropped.
                return;
            }

            // 進捗ﾊﾞｰ
            this._progress.ProgressChange(e.ProgressPercentage);
        }

        /// <summary>
        /// 機器検索進捗ﾊﾞｰを閉じる
        /// </summary>
        private void CloseProgressBar()
        {
            // ﾌﾟﾛｸﾞﾚｯｼﾌﾞﾊﾞｰ
            if (this._progress == null)
            {
                // There is nothing to close when no progress window was opened.
                return;
            }

            // Close is run through the progress window's own Dispatcher, so it executes on the
            // thread that owns that window, whichever thread raised the completion notice.
            this._progress.Dispatcher.Invoke(new Action(() =>
                {
                    // 進捗ﾊﾞｰ
                    this._progress.Close();
                }));
        }

        /// <summary>
        /// 機器検索完了ｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DeviceDetectionCompletedEventArgs</param>
        private void DeviceDetection_CompletedEvent(object sender, DeviceDetectionCompletedEventArgs e)
        {
            // 進捗ﾊﾞｰ
            this.CloseProgressBar();
            // The list starts empty, so on a failed search DgrDeviceUpdate still rebuilds the grid
            // with only the first row and the stored equipment.
            List<DeviceData> deviceDataList = new List<DeviceData>();

            // 続行ボタン非活性化
            this.NextBtn.IsEnabled = false;
            // 機器情報取得判定
            if (e.Result == ErrorCode.DONE)
            {
                // 検索結果格納
                for (int i = 0; i < e.Devices.Count(); i++)
                {
                    // Next is enabled as soon as the search returns at least one device, even when
                    // every device is then filtered out below.
                    this.NextBtn.IsEnabled = true;
                    // A device is kept when its model has no LineupList entry or when its entry
                    // parses to a nonzero number; an entry of "0" drops it. For example, with
                    // entries {"A": "0", "B": "1"}, models A, B and C leave B and C.
                    if (!CameraEliminateManager.Instance.LineupList.ContainsKey(e.Devices[i].ModelName) ||
                        int.Parse(CameraEliminateManager.Instance.LineupList[e.Devices[i].ModelName]) != 0)
                    {
                        deviceDataList.Add(e.Devices[i]);
                    }
                }
                // 機器ﾘｽﾄ表示
                this.DgrDeviceUpdate(deviceDataList);
            }
            else
            {
                StringBuilder messageValue = new StringBuilder();
                messageValue.AppendLine(SettingMessageResource.EASY_SETTING_INNER_DEVICE_DETECTION_0003);
                MessageBox.Show(messageValue.ToString());
                // 機器ﾘｽﾄ表示
                this.DgrDeviceUpdate(deviceDataList);
            }
            // Tells the detection object that this result has been handled; it runs after the grid
            // is rebuilt on both branches.
            this._eqDetection.DeviceDetectionCompleted();
        }

        /// <summary>
        /// 機器ﾘｽﾄ表示
        /// </summary>
        /// <param name="deviceDataList">機器ﾃﾞｰﾀﾘｽﾄ</param>
        private void DgrDeviceUpdate(List<DeviceData> deviceDataList)
        {
            // ﾌﾟﾚﾋﾞｭｰ表示を初期化
            this.PreviewCanvas.Source = null;

            // 検索ﾘｽﾄを初期化
            this._eqSettingDataModelList.Clear();

            // 現状の設定済み機器を取得
            Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
            // The stored equipment is read here only to match detected devices by MAC address;
            // SetDisplayEquipment reads it again to add equipment that was not found.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentList);

            // 機器詳細情報
            SortedList<int, List<EquipmentSettingDataModel>> sortedList = new SortedList<int, List<EquipmentSettingDataModel>>();

            // マスタチェック用行
            EquipmentSettingDataModel masterRow = new EquipmentSettingDataModel();
            // The bulk-setting row has no device data and IsMaster true. A user name or password
            // entered in it is copied to the other rows by SetAllUserName and SetAllPassword.
            masterRow.Icon = null;
            masterRow.UserName = string.Empty;
            // Each row gets its own PasswordBox, limited to 32 characters, which the grid's
            // template column edits.
            masterRow.PassBox = new PasswordBox() { Password = string.Empty, MaxLength = 32, Style = ResourceAssistant.GetResources("MaterialDesignPasswordBox") as Style };
            (masterRow.PassBox as PasswordBox).FontFamily = this.DeviceDataGrid.FontFamily;
            masterRow.Password = string.Empty;
            masterRow.ViewPassword = string.Empty;
            masterRow.IsMaster = true;
            // The bulk-setting row is added before any device so that it sits at index 0, which
            // DataGridSortingHandler and the bulk-setting loops depend on.
            this._eqSettingDataModelList.Add(masterRow);

            // 検索結果
            for (int i = 0; i < deviceDataList.Count(); i++)
            {
                // 1行分
                EquipmentSettingDataModel source = new EquipmentSettingDataModel();

                // NoUserRegist stays false unless the device reports failed user authentication
                // below.
                source.NoUserRegist = false;
                source.IsMaster = false;

                // 検索結果から1機器情報を取得
                string modelKataban = deviceDataList[i].ModelName;

                // 製品型名よりEquipmentType取得
                string strValue = null;
                // Camera is the default: a model unknown to EquipmentManager, or one whose Type is
                // not one of the five strings handled below, is treated as a camera.
                EquipmentSettingType productType = EquipmentSettingType.Camera;
                EquipmentType curEqt = EquipmentManager.Instance.GetEquipmentType(modelKataban);
                if (curEqt == null)
                {
                    strValue = "Camera";
                    productType = EquipmentSettingType.Camera; // 部材管理の登録がない場合カメラ扱い
                }
                else
                {
                    strValue = curEqt.GetInfo("Type");

                    switch (strValue)
                    {
                        case "Recorder":
                            productType = EquipmentSettingType.Recorder;
                            break;

                        case "Camera":
                            productType = EquipmentSettingType.Camera;
                            break;

                        case "NetworkMic":
                            productType = EquipmentSettingType.NetworkMic;
                            break;

                        case "Decoder":
                            productType = EquipmentSettingType.Decoder;
                            break;

                        case "Encoder":
                            productType = EquipmentSettingType.Encoder;
                            break;

                        default:
                            break;
                    }
                }

                // 録画機（NV2以外）はカメラMACアドレスを+1する
                if (productType == EquipmentSettingType.Recorder)
                {
                    // For recorders whose model name does not contain "NV2", the reported MAC is
                    // raised by one before it is displayed and compared with stored equipment.
                    if (!modelKataban.Contains("NV2"))
                    {
                        // The 12-digit hex MAC is parsed as a number, incremented and written back
                        // as upper-case hex padded to 12 digits. For example, 00123456789F becomes
                        // 0x00123456789F + 1 = 0x0012345678A0, printed as "0012345678A0".
                        string tmpMac = Convert.ToString(Convert.ToInt64(deviceDataList[i].MACAddress.ToString(), 16) + 1, 16).ToUpper().PadLeft(MAC_ADDRESS_LENGTH, '0');
                        // The new address is written back into the DeviceData object itself, so
                        // source.MacAddress and source.DeviceData below both carry it.
                        deviceDataList[i].MACAddress = PhysicalAddress.Parse(tmpMac);
                    }
                }

                // 設定済みの機器か判定
                EquipmentModel equipmentModel = new EquipmentModel();
                // When no stored MAC matches, equipmentModel stays a freshly constructed
                // EquipmentModel, and the EquipmentName check further down decides whether the row
                // is treated as already registered.
                foreach (EquipmentModel equipment in equipmentList)
                {
                    // The detected address is converted with ConvertMacAddr before it is compared
                    // with the stored MacAddress; the first match ends the search.
                    if (DeviceSettingAssistant.ConvertMacAddr(deviceDataList[i].MACAddress.ToString()) == equipment.MacAddress)
                    {
                        equipmentModel = equipment;
                        break;
                    }
                }

                // デバイス認証ステータスチェック
                switch (deviceDataList[i].UserAuthState)
                {
                    // 認証状態不明
                    case UserAuthState.Unknown:
                        // Each state only chooses the status icon brush, except Failed, which also
                        // sets NoUserRegist; NotSupported leaves the icon empty.
                        source.Icon = ResourceAssistant.GetResources("states_unknown") as Brush;
                        break;

                    // 認証失敗
                    case UserAuthState.Failed:
                        source.Icon = ResourceAssistant.GetResources("states_error") as Brush;
                        source.NoUserRegist = true;
                        break;

                    // 認証済
                    case UserAuthState.Authorized:
                        source.Icon = ResourceAssistant.GetResources("states_normal") as Brush;
                        break;

                    // デバイス認証未対応機器
                    case UserAuthState.NotSupported:
                        source.Icon = null;
                        break;
                }

                // 機種ごとの設定
                source.EquipmentType = productType;
                // The address and port come from the search result, not from the stored record,
                // even for equipment that is already registered.
                source.IpAddress = deviceDataList[i].IPAddress.ToString();
                source.HttpPort = deviceDataList[i].HTTPPort;
                source.ModelName = modelKataban;

                // 設定済みか判定
                if (equipmentModel.EquipmentName != null)
                {
                    // 編集用機器かカメラ名を取得する
                    if (equipmentModel.EquipmentType == 1)
                    {
                        // Stored equipment with EquipmentType 1 takes its name from CameraList[1];
                        // other stored types use EquipmentName.
                        CameraModel value = equipmentModel.CameraList[1];
                        source.CameraName = value.CameraName;
                    }
                    else
                    {
                        source.CameraName = equipmentModel.EquipmentName;
                    }
                }
                else if (!string.IsNullOrEmpty(deviceDataList[i].CameraName))
                {
                    // Name precedence is the stored name, then the name the device reports, then
                    // the model name. For example, an unregistered device that reports no name is
                    // listed under its model name.
                    source.CameraName = deviceDataList[i].CameraName;
                }
                else
                {
                    source.CameraName = modelKataban;
                }

                source.MacAddress = DeviceSettingAssistant.ConvertMacAddr(deviceDataList[i].MACAddress.ToString());
                // The user name and password come from the stored record; an unregistered device
                // gets empty strings rather than null.
                source.UserName = string.IsNullOrEmpty(equipmentModel.EquipmentLoginId) ? string.Empty : equipmentModel.EquipmentLoginId;
                source.Password = string.IsNullOrEmpty(equipmentModel.EquipmentLoginPass) ? string.Empty : equipmentModel.EquipmentLoginPass;
                source.PassBox = new PasswordBox() { Password = source.Password, MaxLength = 32, Style = ResourceAssistant.GetResources("MaterialDesignPasswordBox") as Style };
                (source.PassBox as PasswordBox).FontFamily = this.DeviceDataGrid.FontFamily;
                // ViewPassword holds one mask character per password character, so an 8-character
                // password shows 8 mask characters.
                source.ViewPassword = ConvertPasswordChar(source.Password, (source.PassBox as PasswordBox).PasswordChar);

                // FTPポートはrecorderのみ
                if (source.EquipmentType == EquipmentSettingType.Recorder)
                {
                    // Only recorders get an FTP port here, set to 21, the standard FTP control
                    // port.
                    source.FtpPort = 21;
                }

                // 結果
                if (deviceDataList[i].Result != 0)
                {
                    // A nonzero search result code is shown after the failed text in brackets; for
                    // example, code 5 gives the failed text followed by "(5)".
                    source.Result = IpResurt.failed + "(" + deviceDataList[i].Result + ")";
                }
                else
                {
                    source.Result = IpResurt.sucsess;
                }

                // 検索情報
                source.DeviceData = deviceDataList[i];

                // 再検索の表示分け
                if (!this.IsReDetection)
                {
                    // ソート用に先にlist格納
                    if (!sortedList.ContainsKey((int)source.EquipmentType))
                    {
                        // On a first search, rows are grouped by the integer value of
                        // EquipmentType. The SortedList orders the groups by that value, and each
                        // group keeps the order in which its devices were found.
                        sortedList.Add((int)source.EquipmentType, new List<EquipmentSettingDataModel>());
                    }

                    sortedList[(int)source.EquipmentType].Add(source);
                }
                else
                {
                    // 機器ﾘｽﾄ表示
                    this._eqSettingDataModelList.Add(source);
                }
            }

            // 表示済み機種を格納
            List<string> macList = new List<string>();
            List<string> ipList = new List<string>();

            // ソート後のid格納
            if (!this.IsReDetection)
            {
                // macList collects the MAC address of every row already listed, taken from the
                // groups or from the grid list depending on IsReDetection, so that
                // SetDisplayEquipment can skip those devices.
                foreach (List<EquipmentSettingDataModel> values in sortedList.Values)
                {
                    foreach (EquipmentSettingDataModel sortedDevice in values)
                    {
                        macList.Add(sortedDevice.MacAddress);
                        ipList.Add(sortedDevice.IpAddress);
                    }
                }
            }
            else
            {
                foreach (EquipmentSettingDataModel itemIp2 in this._eqSettingDataModelList)
                {
                    macList.Add(itemIp2.MacAddress);
                    ipList.Add(itemIp2.IpAddress);
                }
            }

            // Stored equipment that was not detected is merged the same way: into its type group
            // on a first search, or appended after the detected rows when re-detecting.
            foreach (EquipmentSettingDataModel others in this.SetDisplayEquipment(macList))
            {
                if (!this.IsReDetection)
                {
                    // ソート用に先にlist格納
                    if (!sortedList.ContainsKey((int)others.EquipmentType))
                    {
                        sortedList.Add((int)others.EquipmentType, new List<EquipmentSettingDataModel>());
                    }

                    sortedList[(int)others.EquipmentType].Add(others);
                }
                else
                {
                    this._eqSettingDataModelList.Add(others);
                }
            }

            // ソート結果を検出リストに格納
            if (!this.IsReDetection)
            {
                // The groups are copied into the grid after the first row in ascending key order.
                // For example, groups keyed 0 [A, B] and 2 [R] give the first row, then A, B, R.
                foreach (List<EquipmentSettingDataModel> values in sortedList.Values)
                {
                    foreach (EquipmentSettingDataModel sortedDevice in values)
                    {
                        this._eqSettingDataModelList.Add(sortedDevice);
                    }
                }
            }
        }

        /// <summary>
        /// 検出できなかったが、機器リストに表示可能な機器を表示用に変換する（除外対象の機種を除く）
        /// </summary>
        /// <param name="macList">ソート済みmacリスト</param>
        /// <returns>表示する機器リスト</returns>
        private List<EquipmentSettingDataModel> SetDisplayEquipment(List<string> macList)
        {
            // 戻り値用機器情報リスト
            List<EquipmentSettingDataModel> equipmentDataModelList = new List<EquipmentSettingDataModel>();

            // DBから機器・カメラ情報を取得しておく
            Collection<EquipmentModel> equipmentList = null;
            // equipmentList starts null, so if the read leaves it null the method returns an empty
            // list.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentList);

            // 取得出来た場合
            if (equipmentList != null)
            {
                // Equipment whose EquipmentType is 3, 4 or 6 is skipped, as is any whose
                // MacAddress is already in macList, so no device is listed twice.
                foreach (EquipmentModel equipment in equipmentList)
                {
                    // 除外対象の機器種別ではなく、表示済みでもないか
                    if (equipment.EquipmentType != 3
                    && equipment.EquipmentType != 4
                    && equipment.EquipmentType != 6
                    && !macList.Contains(equipment.MacAddress))
                    {
                        // 1機器ごとに作成
                        EquipmentSettingDataModel equipmentSetting = new EquipmentSettingDataModel();

                        // 認証ステータス表示は無し
                        equipmentSetting.NoUserRegist = false;

                        // 機種情報設定
                        equipmentSetting.ModelName = equipment.DispCatalogName;
                        equipmentSetting.IpAddress = equipment.IPAddress;
                        equipmentSetting.MacAddress = equipment.MacAddress;
                        // The stored integer type is cast straight to EquipmentSettingType, so the
                        // stored number is used unchanged as the enum value.
                        equipmentSetting.EquipmentType = (EquipmentSettingType)equipment.EquipmentType;
                        equipmentSetting.CameraName = equipment.EquipmentName;
                        equipmentSetting.UserName = equipment.EquipmentLoginId;
                        equipmentSetting.Password = equipment.EquipmentLoginPass;
                        equipmentSetting.PassBox = new PasswordBox() { Password = equipmentSetting.Password, MaxLength = 32, Style = ResourceAssistant.GetResources("MaterialDesignPasswordBox") as Style, FontFamily = this.DeviceDataGrid.FontFamily };
                        equipmentSetting.ViewPassword = ConvertPasswordChar(equipmentSetting.Password, (equipmentSetting.PassBox as PasswordBox).PasswordChar);
                        equipmentSetting.HttpPort = equipment.HttpPortNo;
                        equipmentSetting.ProxyFlag = equipment.UseHttpFlag;
                        // Recorders take their stored FTP port and show the time-sync checkbox and
                        // button; other types leave those at their defaults.
                        if (equipmentSetting.EquipmentType == EquipmentSettingType.Recorder)
                        {
                            equipmentSetting.FtpPort = equipment.FtpPortNo;
                            equipmentSetting.ChkSyncTime = Visibility.Visible;
                            equipmentSetting.BtnSyncSetting = Visibility.Visible;
                        }

                        equipmentSetting.InterNetMode = equipment.UseFtpFlag;
                        equipmentSetting.SslFlag = equipment.SslFlag;
                        // These rows are marked online and checked, and RecorderInfo keeps the
                        // whole stored record for later use.
                        equipmentSetting.OffLineFlag = false;
                        equipmentSetting.RecorderInfo = equipment;
                        equipmentSetting.IsChecked = true;

                        equipmentDataModelList.Add(equipmentSetting);
                    }
                }
            }

            // The list is empty when nothing qualifies or the read returned no list.
            return equipmentDataModelList;
        }

        #region Property
        /// <summary>
        /// ターゲット
        /// </summary>
        public Window TargetWindow
        {
            // TargetWindow becomes the progress window's Owner and is the window that the progress
            // window is centred on.
            get { return this._targetWindow; }
            set { this._targetWindow = value; }
        }

        /// <summary>
        /// 機器検索結果(機器登録一時ﾘｽﾄ)
        /// </summary>
        public ObservableCollection<EquipmentSettingDataModel> EqSettingDataModelList
        {
            get { return this._eqSettingDataModelList; }
            // The setter replaces only the field; the DataGrid keeps whatever collection was last
            // assigned to its ItemsSource.
            set { this._eqSettingDataModelList = value; }
        }

        /// <summary>
        /// 機器検索
        /// </summary>
        public EquipmentDetection EqDetection
        {
            get { return this._eqDetection; }
        }
        #endregion
        #endregion

        #region ForDataGridCoding
        /// <summary>
        /// Password一括設定
        /// </summary>
        private void SetAllPassword()
        {
            // The master row is the first row, so it is visited first. If its PasswordBox still
            // holds the value last propagated, break ends the loop before any other row is
            // touched. Otherwise the new value is remembered and written to every later row that
            // has a PasswordBox.
            foreach (var d in this._eqSettingDataModelList)
            {
                // マスタは変更値保持
                if (d.IsMaster)
                {
                    // For example, if "abc" was last propagated and the master still holds "abc",
                    // nothing changes. If the master now holds "xyz", _NewPassword becomes "xyz"
                    // and each other row shows three mask characters.
                    if (this._NewPassword == (d.PassBox as PasswordBox).Password)
                    {
                        break;
                    }

                    this._NewPassword = (d.PassBox as PasswordBox).Password;

                    d.Password = this._NewPassword;
                    d.ViewPassword = ConvertPasswordChar(d.Password, (d.PassBox as PasswordBox).PasswordChar);
                }
                else
                {
                    // Rows without a PasswordBox are skipped. For the other rows, the box text and
                    // the masked text are updated; the row's Password property is not assigned in
                    // this branch.
                    if (!(d.PassBox == null))
                    {
                        (d.PassBox as PasswordBox).Password = this._NewPassword;

                        d.ViewPassword = ConvertPasswordChar(this._NewPassword, (d.PassBox as PasswordBox).PasswordChar);
                    }
                }
            }
        }

        /// <summary>
        /// ユーザ名一括設定
        /// </summary>
        private void SetAllUserName()
        {
            // Uses the same pattern as SetAllPassword, again relying on the master row being
            // first. Every other row's user name is overwritten, with an empty name as well when
            // the master's name has been cleared.
            foreach (var d in this._eqSettingDataModelList)
            {
                // マスタは変更値保持
                if (d.IsMaster)
                {
                    if (this._AllUserName == d.UserName)
                    {
                        break;
                    }

                    this._AllUserName = d.UserName;
                }
                else
                {
                    d.UserName = this._AllUserName;
                }
            }
        }

        /// <summary>
        /// パスワード色設定
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void Pass_Gotfocus(object sender, RoutedEventArgs e)
        {
            // 選択Cell
            var cell = sender as DataGridCell;

            // パスワード編集中の文字色を退避
            this._PasswordForeGround = cell.Foreground;
            // Cell_Edit applies the saved foreground and font to the PasswordBox when a password
            // cell starts editing.
            this._PasswordFontFamily = cell.FontFamily;
        }

        /// <summary>
        /// DeviceDataGrid編集開始
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DataGridPreparingCellForEditEventArgs</param>
        private void Cell_Edit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            // パスワード編集時のみ
            if (!(e.Column is DataGridTemplateColumn))
            {
                // Text columns need no handling here; template columns hold the row's PasswordBox.
                return;
            }

            var dat = e.EditingElement.DataContext as EquipmentSettingDataModel;
            // BeginInvoke defers the focus and styling until the DataGrid has finished preparing
            // the editing element.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                // パスワードPasswordBox判定
                if (!(dat.PassBox == null))
                {
                    // フォーカスをセットする
                    (dat.PassBox as PasswordBox).Focus();

                    // セットする文字色は退避したデータを入れる
                    (dat.PassBox as PasswordBox).Foreground = this._PasswordForeGround;

                    // セットするフォントは退避したデータを入れる
                    (dat.PassBox as PasswordBox).FontFamily = this._PasswordFontFamily;
                }
            }));
        }

        /// <summary>
        /// DeviceDataGrid編集終了
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DataGridCellEditEndingEventArgs</param>
        private void Cell_Editend(object sender, DataGridCellEditEndingEventArgs e)
        {
            // 選択したDataContext取得
            var dat = e.EditingElement.DataContext as EquipmentSettingDataModel;
            // A column is told apart as text or template by casting, so at most one of dgtb and
            // dgtm is non-null. Ending an edit in the UserName text column calls SetAllUserName
            // from any row, not only the master row.
            var dgtb = e.Column as DataGridTextColumn;
            var dgtm = e.Column as DataGridTemplateColumn;

            // DataGridの一行を取得できているか
            if (dat == null)
            {
                // Rows whose context is not an EquipmentSettingDataModel are ignored.
                return;
            }

            // ユーザー名変更判定
            if (dgtb != null)
            {
                // ユーザ名編集
                if (dgtb.SortMemberPath == COL_NAME_USERNAME)
                {
                    // ユーザ名一括変更
                    this.SetAllUserName();
                }
            }
            else if (dgtm != null)
            {
                // Editing the first row's password propagates it to the other rows. Editing any
                // other row copies that row's PasswordBox text into Password and refreshes its
                // masked text.
                if (dat.IsMaster)
                {
                    this.SetAllPassword();
                }
                else if (!(dat.PassBox == null))
                {
                    dat.ViewPassword = ConvertPasswordChar((dat.PassBox as PasswordBox).Password, (dat.PassBox as PasswordBox).PasswordChar);
                    dat.Password = (dat.PassBox as PasswordBox).Password;
                }
            }
        }
        #endregion

        #region TextChangeAction
        /// <summary>
        /// password 文字を*へかえる
        /// </summary>
        /// <param name="pas">password string</param>
        /// <param name="mask">password char</param>
        /// <returns>password</returns>
        public static string ConvertPasswordChar(string pas, char mask)
        {
            // Builds a string of mask repeated once per character of pas, so "abc" with '*' gives
            // "***" and an empty password gives an empty string. Only the password's length is
            // kept.
            string retPas = string.Empty;

            // *変換
            for (int i = 0; i < pas.Length; i++)
            {
                retPas += mask.ToString();
            }

            return retPas;
        }

        /// <summary>
        /// 機器検索時間入力
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">TextCompositionEventArgs</param>
        private void SearchTime_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            bool ret = false;

            // Tests the current text with the typed characters appended, and rejects input that
            // would not parse as an int or would be longer than two characters. For example, "3"
            // followed by "0" gives "30" and is accepted; "30" followed by "5" gives "305" and is
            // rejected.
            string inputString = this.SearchTime.Text + e.Text;
            int iNum;
            if (int.TryParse(inputString, out iNum))
            {
                ret = false;
            }
            else
            {
                ret = true;
            }

            // 入力制限
            if (inputString.Length > 2)
            {
                ret = true;
            }

            // Setting Handled to true keeps the typed text out of SearchTime; the 5 to 30 range is
            // checked later in startDeviceDetection.
            e.Handled = ret;
        }
        #endregion

        /// <summary>
        /// 機器検索ﾘｽﾄ並び替え
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DataGridSortingEventArgs</param>
        private void DataGridSortingHandler(object sender, DataGridSortingEventArgs e)
        {
            // カラム情報取得
            var newSortColumn = e.Column;

            // 先頭行（一括設定用）格納用
            EquipmentSettingDataModel recorderModel = this._eqSettingDataModelList[0];
            // The first row is removed before sorting and put back at index 0 afterwards, so the
            // bulk-setting row always stays on top. The new direction turns Ascending into
            // Descending, and turns null or Descending into Ascending.
            this._eqSettingDataModelList.RemoveAt(0);

            // 昇降取得（昇順の次は降順、それ以外は昇順）
            ListSortDirection direction = (newSortColumn.SortDirection != null && newSortColumn.SortDirection != ListSortDirection.Descending) ? ListSortDirection.Descending : ListSortDirection.Ascending;

            // ソート用のリスト作成
            List<EquipmentSettingDataModel> sortedList = new List<EquipmentSettingDataModel>(this._eqSettingDataModelList);

            if (newSortColumn.SortMemberPath == "IpAddress")
            {
                // IP Address用
                SortedList<int, SortedList<int, SortedList<int, SortedList<int, List<EquipmentSettingDataModel>>>>> ipSortList
                    = new SortedList<int, SortedList<int, SortedList<int, SortedList<int, List<EquipmentSettingDataModel>>>>>();

                // ソート用要素準備
                foreach (var item in this._eqSettingDataModelList)
                {
                    // The octets are parsed in turn, and parsing stops at the first octet that is
                    // not a number, leaving it and every later octet as 0.
                    string[] ip = item.IpAddress.Split(new char[] { '.' });
                    int ipA = 0;
                    int ipB = 0;
                    int ipC = 0;
                    int ipD = 0;
                    if (int.TryParse(ip[0], out ipA))
                    {
                        if (int.TryParse(ip[1], out ipB))
                        {
                            if (int.TryParse(ip[2], out ipC))
                            {
                                int.TryParse(ip[3], out ipD);
                            }
                        }
                    }

                    // The rows are held in four nested SortedLists keyed by octet value; rows with
                    // identical addresses share the innermost list in their current order.
                    if (!ipSortList.ContainsKey(ipA))
                    {
                        // 第0オクテット要素追加
                        ipSortList.Add(ipA, new SortedList<int, SortedList<int, SortedList<int, List<EquipmentSettingDataModel>>>>());
                    }

                    if (!ipSortList[ipA].ContainsKey(ipB))
                    {
                        // 第1オクテット要素追加
                        ipSortList[ipA].Add(ipB, new SortedList<int, SortedList<int, List<EquipmentSettingDataModel>>>());
                    }

                    if (!ipSortList[ipA][ipB].ContainsKey(ipC))
                    {
                        // 第2オクテット要素追加
                        ipSortList[ipA][ipB].Add(ipC, new SortedList<int, List<EquipmentSettingDataModel>>());
                    }

                    if (!ipSortList[ipA][ipB][ipC].ContainsKey(ipD))
                    {
                        // 第3オクテット要素追加
                        ipSortList[ipA][ipB][ipC].Add(ipD, new List<EquipmentSettingDataModel>());
                    }

                    ipSortList[ipA][ipB][ipC][ipD].Add(item);
                }

                // ソート結果取得用リスト
                sortedList = new List<EquipmentSettingDataModel>();
                foreach (var aIp in ipSortList)
                {
                    foreach (var bIp in aIp.Value)
                    {
                        foreach (var cIp in bIp.Value)
                        {
                            foreach (var dIp in cIp.Value)
                            {
                                foreach (var item in dIp.Value)
                                {
                                    sortedList.Add(item);
                                }
                            }
                        }
                    }
                }

                // 降順なら逆順に
                if (direction == ListSortDirection.Descending)
                {
                    // Descending reverses the whole ascending list, so rows with equal addresses
                    // also swap their relative order.
                    sortedList.Reverse();
                }

                // リスト先頭に一括設定行を挿入
                sortedList.Insert(0, recorderModel);

                // DataGridに反映
                this._eqSettingDataModelList = new ObservableCollection<EquipmentSettingDataModel>(sortedList);
                // A new collection is created, so ItemsSource is reassigned; both the field and
                // the grid now refer to the sorted copy.
                this.DeviceDataGrid.ItemsSource = this._eqSettingDataModelList;

                // ソート反映
                newSortColumn.SortDirection = direction;

                // DataGrid既定のソートを抑止する
                e.Handled = true;
            }
            else
            {
                // The other columns are sorted with LINQ on the named property. EquipmentType is
                // compared by the text of its enum name, not by its numeric value, and any column
                // not listed sorts by No. When only the first row existed, sortedList stays the
                // empty copy.
                if (this._eqSettingDataModelList.Count > 0)
                {
                    switch (newSortColumn.SortMemberPath)
                    {
                        case "EquipmentType":
                            sortedList = (direction == ListSortDirection.Ascending) ?
                                         this._eqSettingDataModelList.OrderBy(n => n.EquipmentType.ToString()).ToList() :
                                         this._eqSettingDataModelList.OrderByDescending(n => n.EquipmentType.ToString()).ToList();
                            break;

                        case "IpAddress":
                            sortedList = (direction == ListSortDirection.Ascending) ?
                                         this._eqSettingDataModelList.OrderBy(n => n.IpAddress).ToList() :
                                         this._eqSettingDataModelList.OrderByDescending(n => n.IpAddress).ToList();
                            break;

                        case "HttpPort":
                            sortedList = (direction == ListSortDirection.Ascending) ?
                                         this._eqSettingDataModelList.OrderBy(n => n.HttpPort).ToList() :
                                         this._eqSettingDataModelList.OrderByDescending(n => n.HttpPort).ToList();
                            break;

                        case "ModelName":
                            sortedList = (direction == ListSortDirection.Ascending) ?
                                         this._eqSettingDataModelList.OrderBy(n => n.ModelName).ToList() :
                                         this._eqSettingDataModelList.OrderByDescending(n => n.ModelName).ToList();
                            break;

                        case "Result":
                            sortedList = (direction == ListSortDirection.Ascending) ?
                                         this._eqSettingDataModelList.OrderBy(n => n.Result).ToList() :
                                         this._eqSettingDataModelList.OrderByDescending(n => n.Result).ToList();
                            break;

                        case "CameraName":
                            sortedList = (direction == ListSortDirection.Ascending) ?
                                         this._eqSettingDataModelList.OrderBy(n => n.CameraName).ToList() :
                                         this._eqSettingDataModelList.OrderByDescending(n => n.CameraName).ToList();
                            break;

                        case "MacAddress":
                            sortedList = (direction == ListSortDirection.Ascending) ?
                                         this._eqSettingDataModelList.OrderBy(n => n.MacAddress).ToList() :
                                         this._eqSettingDataModelList.OrderByDescending(n => n.MacAddress).ToList();
                            break;

                        case COL_NAME_USERNAME:
                            sortedList = (direction == ListSortDirection.Ascending) ?
                                         this._eqSettingDataModelList.OrderBy(n => n.UserName).ToList() :
                                         this._eqSettingDataModelList.OrderByDescending(n => n.UserName).ToList();
                            break;

                        default:
                            sortedList = (direction == ListSortDirection.Ascending) ?
                                         this._eqSettingDataModelList.OrderBy(n => n.No).ToList() :
                                         this._eqSettingDataModelList.OrderByDescending(n => n.No).ToList();
                            break;
                    }
                }

                // リスト先頭に一括設定行を挿入
                sortedList.Insert(0, recorderModel);

                // DataGridに反映
                this._eqSettingDataModelList = new ObservableCollection<EquipmentSettingDataModel>(sortedList);
                // As in the IP branch, the sorted rows are bound as a new collection, and Handled
                // stops the DataGrid from applying its own sort on top of this one.
                this.DeviceDataGrid.ItemsSource = this._eqSettingDataModelList;

                // ソート反映
                newSortColumn.SortDirection = direction;

                // DataGrid既定のソートを抑止する
                e.Handled = true;
            }
        }
    }
}
