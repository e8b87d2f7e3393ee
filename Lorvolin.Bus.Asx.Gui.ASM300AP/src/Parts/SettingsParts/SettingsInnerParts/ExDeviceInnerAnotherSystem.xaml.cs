/*
 * Manages a settings panel with a decoder tab and a POS tab, and each tab is removed when its
 * license option is missing. Selecting a tab sets _equipmentType to 3 for decoders or 6 for POS.
 * The handlers then read that value to choose the grid, the registration dialog, the limit and the
 * settings-change notification. Equipment is loaded from the ASDB remote object into one shared
 * DataTable, which is bound to whichever grid is active. Selected rows are mapped back to
 * EquipmentModel objects through their ID column. After a confirmed add, change or delete, the
 * panel rebuilds equipment management data, reinitializes the alarm receiver (restarting the
 * service if that fails) and restarts the main window's health check.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// 外部デバイスリンケージ 他装置連携 他装置登録
    /// </summary>
    public partial class ExDeviceInnerAnotherSystem : UserControl, IDisposable
    {
        #region Member Declarations

        // 共通情報
        private short _equipmentType;
        /// <summary>
        /// Filled by reference from GetEquipmentInfoList with equipment of the current type.
        /// GetSelectedEquipments searches it to turn selected grid rows back into EquipmentModel
        /// objects, so it has to be reloaded whenever the grid is.
        /// </summary>
        private Collection<EquipmentModel> _equipments =
        new Collection<EquipmentModel>();

        // DataGrid用データテーブル 列名
        private const string DT_COL_DECODER_TITLE = "DecorderTitle";
        /// <summary>
        /// Column names of the shared DataTable. Both grids use these same four columns, and the ID
        /// column holds the equipment ID as a decimal string that GetSelectedEquipments converts
        /// back to int.
        /// </summary>
        private const string DT_COL_DECODER_MODEL = "DecorderModel";
        private const string DT_COL_DECODER_ADDRESS = "DecorderAddress";
        private const string DT_COL_DECODER_ID = "DecorderId";

        // POSタブ
        private const int TAB_POS = 0;
        /// <summary>
        /// Registration limits shown after the slash in registCountTxt. Each is loaded from
        /// ConstantManager when its tab is selected: the decoder limit by parsing a string value,
        /// the POS limit as an int.
        /// </summary>
        private int _maxPosListCount;
        private int _maxDecoderListCount;
        /// <summary>
        /// One table serves both grids. GetEquipmentInfoList clears and refills it for the current
        /// type and binds its DefaultView only to that type's grid.
        /// </summary>
        private DataTable _deviceDataTable;

        /// <summary>
        /// The progress window and worker exist only while tLServiceReboot runs. The worker
        /// callbacks read _progressTl, which is set back to null once the dialog closes.
        /// </summary>
        private TLServiceRebootWindow _progressTl;
        private BackgroundWorker _bw;

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExDeviceInnerAnotherSystem()
        {
            // InitializeComponent must run first because InitializeSetting reads the grids,
            // buttons and count text that it creates.
            this.InitializeComponent();
            InitializeSetting();

            // ライセンスキー
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DECsSynchronization))
            {
                // The tab removal happens after InitializeSetting has already loaded a list, and
                // it checks the same license options independently.
                this.DeviceInnerAnotherSystemTab.Items.Remove(this.decoderTab);
            }

            // 他装置登録（POS）
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POSAlertLinkageFunction))
            {
                // If both options are missing, both tabs are removed here and InitializeSetting
                // has returned early, leaving _deviceDataTable null.
                this.DeviceInnerAnotherSystemTab.Items.Remove(this.posTab);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// 登録ボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.DEBUG,
                    "ExDeviceInnerAnotherSystem.AddBtn_Click()");

            // Becomes true only when the dialog closes with DialogResult true. It gates the
            // reinitialization sequence below but not the list refresh at the end.
            bool isUpdate = false;
            // The hosting window supplies the owner, DataContext and scale factors for the dialog.
            // _equipmentType 3 opens the decoder dialog and any other value opens the POS dialog.
            Window nativeWindow = Window.GetWindow(this);
            if (_equipmentType == 3)
            {
                // The parameterless constructor opens the dialog for a new decoder, unlike
                // UpdateBtn_Click, which passes the selected equipment.
                ExDeviceDecorderRegistWindow decoderRegistWindow = new ExDeviceDecorderRegistWindow();
                // Window_Loaded is attached before showing so the dialog switches to software
                // rendering once it has a window handle, and it is detached after ShowDialog
                // returns.
                decoderRegistWindow.Loaded += Window_Loaded;
                decoderRegistWindow.Owner = nativeWindow;
                decoderRegistWindow.DataContext = nativeWindow.DataContext;
                var vm = nativeWindow.DataContext as AsmWindowViewModel;
                if (vm != null)
                {
                    // Scales the dialog's design size by the host view model, e.g. a width of 600
                    // with ScaleX 1.25 becomes 750; without an AsmWindowViewModel the size is left
                    // as designed.
                    decoderRegistWindow.Width = decoderRegistWindow.Width * vm.ScaleX;
                    decoderRegistWindow.Height = decoderRegistWindow.Height * vm.ScaleY;
                }
                decoderRegistWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                decoderRegistWindow.ShowActivated = true;

                decoderRegistWindow.ShowDialog();
                bool? dialogResult = decoderRegistWindow.DialogResult;
                // Trace: true gives HasValue, which is true; false gives false; null also gives
                // false. So only an explicit true result counts as an update.
                isUpdate = dialogResult == true ? dialogResult.HasValue : false;
                if (isUpdate) 
                {
                    // Other settings views are told that decoder settings changed only after a
                    // confirmed dialog.
                    Assistants.NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.Decoder);
                }

                decoderRegistWindow.Loaded -= Window_Loaded;
                decoderRegistWindow = null;
            }
            else
            {
                // The POS path repeats the decoder setup, with POSRegistWindow and the Pos
                // notification type instead.
                POSRegistWindow posRegistWindow = new POSRegistWindow();
                posRegistWindow.Loaded += Window_Loaded;
                posRegistWindow.Owner = nativeWindow;
                posRegistWindow.DataContext = nativeWindow.DataContext;
                var vm = nativeWindow.DataContext as AsmWindowViewModel;
                if (vm != null)
                {
                    posRegistWindow.Width = posRegistWindow.Width * vm.ScaleX;
                    posRegistWindow.Height = posRegistWindow.Height * vm.ScaleY;
                }
                posRegistWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                posRegistWindow.ShowActivated = true;

                posRegistWindow.ShowDialog();
                bool? dialogResult = posRegistWindow.DialogResult;
                isUpdate = dialogResult == true ? dialogResult.HasValue : false;
                if (isUpdate) 
                {
                    Assistants.NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.Pos);
                }

                posRegistWindow.Loaded -= Window_Loaded;
                posRegistWindow = null;
            }

            if (isUpdate)
            {
                // Looks up the logged-on user's record by UserSeq; its UserId is handed to the
                // equipment initializer so management data is rebuilt for that user.
                UserDataModel loginInfo = null;
                var result = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref loginInfo);

                // 機器情報の管理情報を更新
                FromMain.EquipmentInitializer.Initialize(loginInfo.UserId);

                // Lorvolinアラームの設定変更を行うので受信も再初期化
                try
                {
                    ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    // If reinitializing the alarm receiver throws, the service is restarted
                    // instead, and the warning message is shown only when the restart call returns
                    // true.
                    if(RestartService.restart())
                    {
                        System.Windows.MessageBox.Show(
                            Properties.Resources.TAB_SET_0003_0003_0016
                            , Properties.Resources.COMMON_0012
                            , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation
                            , System.Windows.MessageBoxResult.OK, System.Windows.MessageBoxOptions.None
                        );
                    }
                }

                // ヘルスチェックの再スタート指示
                ((MasterWindow)Application.Current.MainWindow).HealthCheckRestart();
            }

            // The list and buttons are refreshed on every path, including a cancelled dialog, so
            // the grid and count text match the database afterward.
            GetEquipmentInfoList();

            if (_equipmentType == 3)
            {
                InitializeDecoderButtonEnabled();
            }
            else
            {
                InitializePosbButtonEnabled();
            }
        }

        /// <summary>
        /// 変更ボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.DEBUG,
                    "ExDeviceInnerAnotherSystem.UpdateBtn_Click()");

            bool isUpdate = false;
            Window nativeWindow = Window.GetWindow(this);
            if (_equipmentType == 3)
            {
                Collection<EquipmentModel> selectedEquipments = new Collection<EquipmentModel>();
                GetSelectedEquipments(selectedEquipments);
                // Change is enabled only when exactly one row is selected (see the button-enable
                // methods), which is what makes index 0 the single decoder being edited.
                ExDeviceDecorderRegistWindow decoderRegistWindow = new ExDeviceDecorderRegistWindow(selectedEquipments[0]);
                decoderRegistWindow.Loaded += Window_Loaded;
                decoderRegistWindow.Owner = nativeWindow;
                decoderRegistWindow.DataContext = nativeWindow.DataContext;
                var vm = nativeWindow.DataContext as AsmWindowViewModel;
                if (vm != null)
                {
                    decoderRegistWindow.Width = decoderRegistWindow.Width * vm.ScaleX;
                    decoderRegistWindow.Height = decoderRegistWindow.Height * vm.ScaleY;
                }
                decoderRegistWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                decoderRegistWindow.ShowActivated = true;

                decoderRegistWindow.ShowDialog();
                bool? dialogResult = decoderRegistWindow.DialogResult;
                isUpdate = dialogResult == true ? dialogResult.HasValue : false;
                if (isUpdate) 
                {
                    Assistants.NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.Decoder);
                }

                decoderRegistWindow.Loaded -= Window_Loaded;
                decoderRegistWindow = null;
            }
            else
            {
                // Same selection rule as the decoder path: the one selected POS item is edited.
                Collection<EquipmentModel> selectedEquipments = new Collection<EquipmentModel>();
                GetSelectedEquipments(selectedEquipments);
                Dictionary<int, POSLinkageCameraModel> posLinkageCameraList = null;
                // Loads the POS linkage camera map for the selected POS by its equipment ID and
                // passes it with the equipment, so the dialog starts from the existing links.
                var result = ASDBRemoteObjectManager.Instance.ASDB.GetPOSInfo(selectedEquipments[0].EquipmentId, ref posLinkageCameraList);
                POSRegistWindow posRegistWindow = new POSRegistWindow(selectedEquipments[0], posLinkageCameraList);
                posRegistWindow.Loaded += Window_Loaded;
                posRegistWindow.Owner = nativeWindow;
                posRegistWindow.DataContext = nativeWindow.DataContext;
                var vm = nativeWindow.DataContext as AsmWindowViewModel;
                if (vm != null)
                {
                    posRegistWindow.Width = posRegistWindow.Width * vm.ScaleX;
                    posRegistWindow.Height = posRegistWindow.Height * vm.ScaleY;
                }
                posRegistWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                posRegistWindow.ShowActivated = true;

                posRegistWindow.ShowDialog();
                bool? dialogResult = posRegistWindow.DialogResult;
                isUpdate = dialogResult == true ? dialogResult.HasValue : false;
                if (isUpdate) 
                {
                    Assistants.NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.Pos);
                }

                posRegistWindow.Loaded -= Window_Loaded;
                posRegistWindow = null;
            }

            if (isUpdate)
            {

                UserDataModel loginInfo = null;
                // This repeats the sequence from AddBtn_Click: rebuild equipment data for the
                // user, reinitialize the alarm receiver with the restart fallback, then restart
                // the health check.
                var result = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref loginInfo);

                // 機器情報の管理情報を更新
                FromMain.EquipmentInitializer.Initialize(loginInfo.UserId);

                // Lorvolinアラームの設定変更を行うので受信も再初期化
                try
                {
                    ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    if(RestartService.restart())
                    {
                        System.Windows.MessageBox.Show(
                            Properties.Resources.TAB_SET_0003_0003_0016
                            , Properties.Resources.COMMON_0012
                            , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation
                            , System.Windows.MessageBoxResult.OK, System.Windows.MessageBoxOptions.None
                        );
                    }
                }

                // ヘルスチェックの再スタート指示
                ((MasterWindow)Application.Current.MainWindow).HealthCheckRestart();
            }

            // Refresh runs whether or not the dialog was confirmed.
            GetEquipmentInfoList();

            if (_equipmentType == 3)
            {
                InitializeDecoderButtonEnabled();
            }
            else
            {
                InitializePosbButtonEnabled();
            }
        }

        /// <summary>
        /// 削除ボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.DEBUG,
                    "ExDeviceInnerAnotherSystem.DeleteBtn_Click()");

            // Delete requires an administrator. The logged-on user's record is fetched first, and
            // AdminFlag 0 ends the handler after a message, before anything is selected or
            // removed.
            UserDataModel loginInfo = null;
            var result_user = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref loginInfo);
            
            if (loginInfo.AdminFlag == 0)
            {
                System.Windows.MessageBox.Show(
                    Properties.Resources.COMMON_0008
                    , Properties.Resources.COMMON_0006
                    , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk
                    , System.Windows.MessageBoxResult.OK, System.Windows.MessageBoxOptions.None
                );
                return;
            }
            else
            {
                // Collects every selected row, because Delete stays enabled for multiple
                // selections and removes them all.
                Collection<EquipmentModel> selectedEquipments = new Collection<EquipmentModel>();
                GetSelectedEquipments(selectedEquipments);

                if (_equipmentType == 3)
                {
                    // Starts true and turns false if any selected decoder reports a nonzero usage
                    // result. For example, three decoders returning 0, 2 and 0 set it false and
                    // trigger the extra warning.
                    bool no_usage = true;

                    // DECの使われ方をチェック
                    foreach (var selectedEquipment in selectedEquipments)
                    {
                        var result_conf = ASDBRemoteObjectManager.Instance.ASDB.ConfirmEquipmentInfoUsage(selectedEquipment);
                        // 代替表示対象になっていればnot 0
                        if (result_conf != 0)
                        {
                            no_usage = false;
                        }
                    }
                    // 使われていれば警告表示、発報先設定に使われていなければ継続
                    if (no_usage == false)
                    {
                        // Cancel on the usage warning ends the handler before the general
                        // confirmation, and OK moves on to it.
                        var result = System.Windows.MessageBox.Show(
                        Properties.Resources.TAB_SET_0005_0002
                        , Properties.Resources.COMMON_0005
                        , System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Question);
                        if (result == System.Windows.MessageBoxResult.Cancel)
                        {
                            return;
                        }
                    }
                }


                // 削除の確認
                var confirm = System.Windows.MessageBox.Show(
                    Properties.Resources.TAB_SET_0005_0003
                    , Properties.Resources.COMMON_0005
                    , System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Question);
                // The general confirmation is shown for both types. Cancelling returns before any
                // deletion, refresh, notification or health-check restart.
                if (confirm == System.Windows.MessageBoxResult.Cancel)
                {
                    return;
                }

                foreach (var equipment in selectedEquipments)
                {
                    // Items are deleted one at a time, and the equipment initializer and alarm
                    // receiver are refreshed only once, after every deletion.
                    ASDBRemoteObjectManager.Instance.ASDB.DeleteEquipmentInfo(equipment);
                }

                // 機器情報の管理情報を更新
                FromMain.EquipmentInitializer.Initialize(loginInfo.UserId);

                // Lorvolinアラームの設定変更を行うので受信も再初期化
                try
                {
                    ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    if(RestartService.restart())
                    {
                        System.Windows.MessageBox.Show(
                            Properties.Resources.TAB_SET_0003_0003_0016
                            , Properties.Resources.COMMON_0012
                            , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation
                            , System.Windows.MessageBoxResult.OK, System.Windows.MessageBoxOptions.None
                        );
                    }
                }

                // 一覧の取得
                GetEquipmentInfoList();

            }

            InitializeDecoderButtonEnabled();


            // 代替画像サーバー管理
            if(_equipmentType == 3)
            {
                // For decoders, the timeline server settings decide whether the timeline server
                // service is restarted. The panel must be displayed, the local timeline server
                // client must be enabled, and the stop check must not return true.
                TimelineServerSettingModel timelineServerSetting = new TimelineServerSettingModel();
                ASDBRemoteObjectManager.Instance.ASDB.GetTimelineServerSetting(ref timelineServerSetting);
                    
                // TLを表示するか && （TLを格納している）ローカルPCにTLサーバクライアントが入っているか &&　TLサーバサービスが停止しているか
                if (timelineServerSetting.TimelinePannelDisp == true && 
                    timelineServerSetting.LocalTLServerEnable == true &&
                    SMRemoteObjectManager.Instance.DBMaintenance.StopCheckTimeLineServerService() != true)
                {
                    // TLサーバサービス再起動
                    tLServiceReboot();
                }

                        
                // 代替表示サーバー情報更新を通知
                Assistants.NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.Decoder);
            }
            else
            {
                // POSアラート連携情報更新を通知
                Assistants.NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.Pos);
            }

            //ヘルスチェック再スタート
            ((MasterWindow)Application.Current.MainWindow).HealthCheckRestart();

        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Window_Loaded
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs from each dialog's Loaded event because the window's HwndSource exists only
            // once it is shown. It switches the composition target to software-only rendering and
            // skips the assignment when it is already set.
            Window window = sender as Window;
            if (window != null)
            {
                HwndTarget hwndTarget = ((HwndSource)PresentationSource.FromVisual(window)).CompositionTarget;
                if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }

        /// <summary>
        /// TabItem_Selected
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void TabItem_Selected(object sender, RoutedEventArgs e)
        {
            // Ignores any sender that is not a TabItem.
            TabItem tabi = sender as TabItem;
            if (tabi == null)
            {
                return;
            }

            // The tab named decoderTab sets type 3 and any other tab sets type 6. The limit is
            // loaded before the refresh so the count text shows the right denominator.
            if (tabi.Name == "decoderTab")
            {
                _equipmentType = 3;
                _maxDecoderListCount = int.Parse(ConstantManager.Instance.GetAsString("MaxIndependenceDecoder"));
                GetEquipmentInfoList();
                InitializeDecoderButtonEnabled();
            }
            else
            {
                _equipmentType = 6;
                _maxPosListCount = ConstantManager.Instance.GetAsInt("MaxPOS");
                GetEquipmentInfoList();
                InitializePosbButtonEnabled();
            }
        }

        /// <summary>
        /// DecoderDataGrid_SelectionChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DecoderDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selection change re-evaluates only the button states; nothing is reloaded.
            InitializeDecoderButtonEnabled();
        }

        /// <summary>
        /// PosDataGrid_SelectionChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void PosDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            InitializePosbButtonEnabled();
        }

        /// <summary>
        /// 初期表示処理
        /// </summary>
        private void InitializeSetting()
        {
            // ライセンスキーの確認
            if (!(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DECsSynchronization)
                 || ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POSAlertLinkageFunction)))
            {
                // With neither option licensed, the table is never created and the constructor
                // removes both tabs, so nothing below runs.
                return;
            }

            // テーブルの初期化
            _deviceDataTable = CreateDataTable("DeviceDataList");

            // 一覧の取得
            GetEquipmentInfoList();

            // ライセンスキー
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DECsSynchronization))
            {
                // ライセンスキーでPOS連携専用
                _equipmentType = 6;
                // 個別登録数 取得
                _maxDecoderListCount = int.Parse(ConstantManager.Instance.GetAsString("MaxIndependenceDecoder"));

                InitializeDecoderButtonEnabled();
            }
            else
            {
                // ライセンスキーでDEC連携専用or他装置登録
                _equipmentType = 3;
                // POS登録数 取得
                _maxPosListCount = ConstantManager.Instance.GetAsInt("MaxPOS");

                InitializePosbButtonEnabled();
            }
        }
        /// <summary>
        /// 登録情報取得
        /// </summary>
        private void GetEquipmentInfoList()
        {
            // Both grids are unbound before the shared table is cleared, so neither keeps showing
            // rows of the other type while it is refilled.
            DecoderDataGrid.ItemsSource = null;
            PosDataGrid.ItemsSource = null;
            _deviceDataTable.Rows.Clear();

            DataRow row = _deviceDataTable.NewRow();
            // Fetches equipment of the current type into _equipments. Rows are added and a grid is
            // bound only when the call returns 0; otherwise both grids stay unbound and the count
            // shows 0 over the limit.
            var result = ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(_equipmentType, ref _equipments);
            if (result == 0)
            {
                foreach (EquipmentModel equipment in _equipments)
                {
                    // Each equipment gets a fresh row. The catalog name goes through
                    // NameChangeManager, and the ID is formatted with the "d" specifier, so 42 is
                    // stored as "42".
                    row = _deviceDataTable.NewRow();

                    switch (_equipmentType)
                    {
                        case 3:
                            // DEC連携
                            string afterName = NameChangeManager.Instance.GetAfterName(equipment.DispCatalogName);

                            row[DT_COL_DECODER_TITLE] = equipment.EquipmentName;
                            row[DT_COL_DECODER_MODEL] = afterName;
                            row[DT_COL_DECODER_ADDRESS] = equipment.IPAddress;
                            row[DT_COL_DECODER_ID] = equipment.EquipmentId.ToString("d");
                            _deviceDataTable.Rows.Add(row);
                            break;
                        case 6:
                            // POSアラート連携
                            if (PosDataGrid.Items.Count < ConstantManager.Instance.GetAsInt("MaxPOS"))
                            {
                                afterName = NameChangeManager.Instance.GetAfterName(equipment.DispCatalogName);

                                row[DT_COL_DECODER_TITLE] = equipment.EquipmentName;
                                row[DT_COL_DECODER_MODEL] = afterName;
                                row[DT_COL_DECODER_ADDRESS] = equipment.IPAddress;
                                row[DT_COL_DECODER_ID] = equipment.EquipmentId.ToString("d");
                                _deviceDataTable.Rows.Add(row);
                            }
                            break;
                        default:
                            break;
                    }
                }

                if (_equipmentType == 3)
                {
                    // Only the grid of the current type is bound to the table's default view.
                    DecoderDataGrid.ItemsSource = _deviceDataTable.DefaultView;
                }
                else
                {
                    PosDataGrid.ItemsSource = _deviceDataTable.DefaultView;
                }
            }
            switch (_equipmentType)
            {
                case 3:
                    // 登録数
                    registCountTxt.Text = null;
                    // The count text is the number of items in the active grid over the limit,
                    // e.g. 3 decoders with a limit of 8 show 3/8.
                    registCountTxt.Text = (DecoderDataGrid.Items.Count.ToString() + "/" + _maxDecoderListCount);
                    break;

                case 6:
                    // 登録数
                    registCountTxt.Text = null;
                    registCountTxt.Text = (PosDataGrid.Items.Count.ToString() + "/" + _maxPosListCount);
                    break;
                default:
                    break;
            }
            // Runs at the end of every refresh, whatever the fetch result.
            ASDBRemoteObjectManager.Instance.ASDB.DeleteExDeviceLinkageFromEquipment();
        }

        /// <summary>
        /// ボタン活性非活性（DEC）
        /// </summary>
        private void InitializeDecoderButtonEnabled()
        {
            //登録ボタン
            if (this.DecoderDataGrid.Items.Count >= ConstantManager.Instance.GetAsInt("MaxIndependenceDecoder"))
            {
                // Add is disabled once the grid holds the configured maximum, which is read from
                // ConstantManager on each call. With a limit of 4, four rows disable it and three
                // leave it enabled.
                this.AddBtn.IsEnabled = false;
            }
            else
            {
                this.AddBtn.IsEnabled = true;
            }

            //変更、削除ボタン
            if (this.DecoderDataGrid.SelectedItems.Count < 1)
            {
                // No selection disables change and delete. More than one selection enables delete
                // only, since change edits a single item. Exactly one enables both.
                this.UpdateBtn.IsEnabled = false;
                this.DeleteBtn.IsEnabled = false;
            }
            else
            {
                if (this.DecoderDataGrid.SelectedItems.Count > 1)
                {
                    this.UpdateBtn.IsEnabled = false;
                    this.DeleteBtn.IsEnabled = true;
                }
                else
                {
                    this.UpdateBtn.IsEnabled = true;
                    this.DeleteBtn.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// ボタン活性非活性（POS）
        /// </summary>
        private void InitializePosbButtonEnabled()
        {
            APLog.Print("SetupAp", APLog.LogLevel.INFO,
                        "MiddleItemPOSMain.InitializePOSTabButtonEnabled()");

            // Same rules as the decoder method, applied to the POS grid and the MaxPOS limit.
            int maxPosCount = ConstantManager.Instance.GetAsInt("MaxPOS");

            // 登録ボタンの制御
            if (this.PosDataGrid.Items.Count >= maxPosCount)
            {
                this.AddBtn.IsEnabled = false;
            }
            else
            {
                this.AddBtn.IsEnabled = true;
            }

            // 変更削除ボタンの制御
            if (this.PosDataGrid.SelectedItems.Count < 1)
            {
                this.UpdateBtn.IsEnabled = false;
                this.DeleteBtn.IsEnabled = false;
            }
            else
            {
                if (this.PosDataGrid.SelectedItems.Count > 1)
                {
                    this.UpdateBtn.IsEnabled = false;
                    this.DeleteBtn.IsEnabled = true;
                }
                else
                {
                    this.UpdateBtn.IsEnabled = true;
                    this.DeleteBtn.IsEnabled = true;
                }
            }
        }


        /// <summary>
        /// DataTable生成
        /// </summary>
        /// <param name="tableName">DataTable名</param>
        /// <returns>生成したDataTable</returns>
        private DataTable CreateDataTable(string tableName)
        {
            // Builds the four columns named by the DT_COL constants. Every value, the ID included,
            // is stored as a string.
            return new DataTable(tableName)
            {
                Columns =
                {
                    new DataColumn(DT_COL_DECODER_TITLE, typeof(string)),
                    new DataColumn(DT_COL_DECODER_MODEL, typeof(string)),
                    new DataColumn(DT_COL_DECODER_ADDRESS, typeof(string)),
                    new DataColumn(DT_COL_DECODER_ID, typeof(string)),
                }
            };
        }

        /// <summary>
        /// SelectedEquipments取得
        /// </summary>
        private void GetSelectedEquipments(Collection<EquipmentModel> SelectedEquipments)
        {
            // Fills the caller's collection in place. Each selected row's ID string is converted
            // to int and matched against _equipments; the first match is added and the scan stops,
            // and a row with no match adds nothing. Results follow the grid's selection order.
            if(_equipmentType == 3)
            {
                // DECを選択した場合
                foreach (DataRowView drv in DecoderDataGrid.SelectedItems)
                {
                    foreach (EquipmentModel em in _equipments)
                    {
                        int iid = em.EquipmentId;
                        if (iid.Equals(Convert.ToInt32(drv.Row.Field<string>(DT_COL_DECODER_ID))))
                        {
                            SelectedEquipments.Add(em);
                            break;
                        }
                    }
                }
            }
            else
            {
                // POSを選択した場合
                foreach (DataRowView drv in PosDataGrid.SelectedItems)
                {
                    foreach (EquipmentModel em in _equipments)
                    {
                        int iid = em.EquipmentId;
                        if (iid.Equals(Convert.ToInt32(drv.Row.Field<string>(DT_COL_DECODER_ID))))
                        {
                            SelectedEquipments.Add(em);
                            break;
                        }
                    }
                }
            }
        }


        private void tLServiceReboot()
        {
            // The progress dialog is set up like the registration dialogs and starts at progress 0
            // with the service-start message.
            Window nativeWindow = Window.GetWindow(this);
            _progressTl = new TLServiceRebootWindow();
            _progressTl.Loaded += Window_Loaded;
            _progressTl.Owner = nativeWindow;
            _progressTl.DataContext = nativeWindow.DataContext;
            AsmWindowViewModel vm = nativeWindow.DataContext as AsmWindowViewModel;
            if (vm != null)
            {
                _progressTl.Width = _progressTl.Width * vm.ScaleX;
                _progressTl.Height = _progressTl.Height * vm.ScaleY;
            }
            _progressTl.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _progressTl.ShowActivated = true;
            _progressTl.ProgressChange(0);
            _progressTl.ProgressStringChange(Properties.SettingMessageResource.COM_MSG_TEXT_SERVICE_START);


            // The worker is started before ShowDialog, so the restart runs while the modal dialog
            // blocks here. ShowDialog returns only after bw_RunWorkerTlCompleted closes the
            // window; then the Loaded handler is detached and both fields are cleared.
            _bw = new BackgroundWorker();
            _bw.WorkerSupportsCancellation = true;
            _bw.DoWork += Bw_DoWork;
            _bw.ProgressChanged += bw_ProgressTlChanged;
            _bw.RunWorkerCompleted += bw_RunWorkerTlCompleted;
            _bw.WorkerReportsProgress = true;
            _bw.RunWorkerAsync();
            _progressTl.ShowDialog();
           _progressTl.Loaded -= Window_Loaded;
            _progressTl = null;
            _bw = null;
        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                // Runs on the worker thread, so the UI thread stays free to display the progress
                // window during the restart.
                SMRemoteObjectManager.Instance.DBMaintenance.RestartTimeLineServerService();

                // After the restart call returns, progress 180 is reported, and
                // bw_ProgressTlChanged passes that value unchanged to the progress window.
                _bw.ReportProgress(180, null);
            }
            catch (Exception ex)
            {
                // Exceptions go to ExceptionManager. If it rethrows, BackgroundWorker records the
                // error, and RunWorkerCompleted still fires and closes the window.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        private void bw_ProgressTlChanged(object sender, ProgressChangedEventArgs e)
        {
            // The null check covers a callback arriving after tLServiceReboot has cleared the
            // field.
            if (null != _progressTl)
            {
                _progressTl.ProgressChange(e.ProgressPercentage);
            }
        }

        private void bw_RunWorkerTlCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (null != _progressTl)
            {
                // Closing on the window's dispatcher ends the blocking ShowDialog in
                // tLServiceReboot, and this control is then re-enabled on its own dispatcher.
                _progressTl.Dispatcher.Invoke(() =>
                {
                    _progressTl.Close();
                });
                this.Dispatcher.Invoke(() =>
                {
                    this.IsEnabled = true;
                });
            }
        }



        /// <summary>
        /// リソース破棄処理
        /// </summary>
        /// <param name="disposing">disposingフラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // Releases the table and worker only when called with true. The worker field is
            // normally already null once tLServiceReboot has returned.
            if (disposing)
            {
                if (_deviceDataTable != null)
                {
                    _deviceDataTable.Dispose();
                    _deviceDataTable = null;
                }
                if (_bw != null)
                {
                    _bw.Dispose();
                    _bw = null;
                }
            }
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup, then suppresses finalization as in the standard dispose
            // pattern.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion


    }
}
