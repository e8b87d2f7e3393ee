/*
 * Shows the stored face-matching servers of one equipment type in a data grid and lets the user
 * add, edit and delete them. The constructor loads the database list into _equipments and builds
 * bound Equipment rows from it, then sets the button states. Add and edit open
 * FaceDeviceRegistWindow modally, sized by the owner's view model, and on confirmation
 * reinitialize the equipment, restart the alarm receiver and restart the health check. Delete asks
 * for confirmation, then does the same work without a dialog. Each handler then reloads the grid,
 * re-evaluates the buttons and raises a FaceSearch settings-changed notification; edit and delete
 * also re-check the monitor-starter registry value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    ///  Face Detection Server tab setting class
    /// </summary>
    public partial class FaceInnerServerSetting
    {
        // The equipment type of HD-300
        private const short EquipmentTypeHD300 = 4;

        // Face Search Monitor Starter registry values
        private const int AssembleTypeAppServerAndPmonitor = 4;
        /// <summary>
        /// Values of the FaceSearchMonitorStarter registry key: 4 means app server plus monitor and
        /// 1 means app server only. SetFaceSearchMonitorStarter only ever changes 4 to 1.
        /// </summary>
        private const int AssembleTypeAppServerOnly = 1;

        // The equipment type of HD-300
        private Int16 _equipmentType;

        /// <summary>
        /// 特別登録人物DB格納診断HDD機種名
        /// </summary>
        private const string HD316A_V2 = "WJ-HD350-V2";
        private const string HD316A = "WJ-HD316A";
        private const string HD316AS_FACT = "WJ-HD316-AS";
        private const string HD316AS_DISPLAY = "WJ-HD316";
        private const string HD309AS_FACT = "WJ-HD309-AS";
        private const string HD309AS_DISPLAY = "WJ-HD309";
        /// <summary>
        /// Rows bound to FaceServerDataGrid. GetEquipmentInfoList replaces this instance on every
        /// reload and assigns it to ItemsSource as rows are added.
        /// </summary>
        private ObservableCollection<Equipment> _equipmentDataGridItem = new ObservableCollection<Equipment>();
        /// <summary>
        /// Full models behind the grid rows, filled by reference in GetEquipmentInfoList.
        /// GetSelectedEquipments maps selected rows back to these models by EquipmentId.
        /// </summary>
        private Collection<EquipmentModel> _equipments =
            new Collection<EquipmentModel>();

        // 顔照合サーバー最大継続件数
        private int _maxRegCount = ConstantManager.Instance.GetAsInt("MaxFaceServer");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FaceInnerServerSetting()
        {
            APLog.Print("SetupAp",
                        APLog.LogLevel.Debug, "FaceInnerServerSetting");

            // InitializeComponent must run before InitializeSetting, because the setting code
            // reads and writes the grid, buttons and text block created from XAML.
            InitializeComponent();
            InitializeSetting();
        }

        /// <summary>
        /// Initializes the setting.
        /// </summary>
        private void InitializeSetting()
        {
            APLog.Print("SetupAp",
                        APLog.LogLevel.Debug, "MiddleItemEquipmentMain.MiddleItemEquipmentMain_Load()");

            // The type must be set before the first load: GetEquipmentInfoList passes it to the
            // database query, and it builds rows and count text only for EquipmentTypeHD300.
            _equipmentType = EquipmentTypeHD300;

            GetEquipmentInfoList();

            // Buttons are evaluated after loading, because the Add rule compares the grid's item
            // count with _maxRegCount.
            InitializeFMServerTabButtonEnabled();
        }

        /// <summary>
        /// Called by the click handlers after a reload; it passes straight through to
        /// InitializeFMServerTabButtonEnabled.
        /// </summary>
        private void InitializeButtonEnabled()
        {
            InitializeFMServerTabButtonEnabled();
        }

        /// <summary>
        /// Initializes the FM server tab button enabled.
        /// </summary>
        private void InitializeFMServerTabButtonEnabled()
        {
            // Panel push button setting
            if (FaceServerDataGrid.Items.Count >= _maxRegCount)
            {
                // Add is disabled once the grid holds _maxRegCount rows or more. For example, with
                // a limit of 8, 7 rows leave Add enabled and 8 rows disable it.
                AddBtn.IsEnabled = false;
            }
            else
            {
                AddBtn.IsEnabled = true;
            }

            // Edit needs exactly one selected row, while Delete accepts one or more. No selection
            // disables both, two or more enable only Delete, and one enables both.
            if (FaceServerDataGrid.SelectedItems.Count < 1)
            {
                EditBtn.IsEnabled = false;
                DeleteBtn.IsEnabled = false;
            }
            else if (FaceServerDataGrid.SelectedItems.Count > 1)
            {
                EditBtn.IsEnabled = false;
                DeleteBtn.IsEnabled = true;
            }
            else
            {
                EditBtn.IsEnabled = true;
                DeleteBtn.IsEnabled = true;
            }
        }

        /// <summary>
        /// Appends to the caller's collection, in selection order, the model in _equipments whose
        /// EquipmentId matches each selected row's EquipmentID. A row with no matching model adds
        /// nothing, so the result can be shorter than the selection.
        /// </summary>
        private void GetSelectedEquipments(Collection<EquipmentModel> SelectedEquipments)
        {
            // /////////////
            // Get EquipmentId
            // ////////////////
            foreach (Equipment SelectedEquipment in FaceServerDataGrid.SelectedItems)
            {
                foreach (var tmpEquipment in _equipments)
                {
                    if (tmpEquipment.EquipmentId == SelectedEquipment.EquipmentID)
                    {
                        // The break stops at the first match, so each selected row adds at most
                        // one model even if an id repeats.
                        SelectedEquipments.Add(tmpEquipment);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Window_Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // [Issue230] Screen intermittent becomes black phenomenon 
            Window window = sender as Window;
            // Hooked to each dialog's Loaded event by the add and edit handlers and unhooked after
            // ShowDialog returns. It switches the dialog's HWND composition target to
            // software-only rendering. A sender that is not a Window is ignored.
            if (window != null)
            {
                var source = PresentationSource.FromVisual(window) as System.Windows.Interop.HwndSource;
                var hwndTarget = source.CompositionTarget;
                if (hwndTarget.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("SetupAp",
                        APLog.LogLevel.Debug, "MiddleItemEquipmentMain.btnAdd_Click()");

            // /////////////////
            // Get Valid Cameralist
            // ///////////////////
            // 未登録カメラ情報
            Collection<EquipmentModel> workEquipInfoList = new Collection<EquipmentModel>();
            
            // The dialog gets the list from the GetEquipmentInfoList overload that takes no
            // equipment type, unlike the typed call that fills the grid.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref workEquipInfoList);
            // /////////////
            // メインウィンドウ取得
            // //////////////
            DependencyObject window = Window.GetWindow(this);

            // *////////////////
            // ダイアログ表示
            // ///////////////////
            FaceDeviceRegistWindow dialog = new FaceDeviceRegistWindow(workEquipInfoList);
            // Window_Loaded stays attached only while the dialog is shown and is removed once
            // ShowDialog returns.
            dialog.Loaded += Window_Loaded;
            dialog.Owner = window as Window;
            // The dialog uses the owner window's DataContext, which is also where the scale
            // factors are read from.
            dialog.DataContext = (window as Window).DataContext;
            var owner = (Window)window;
            var asmWindowViewModel = owner.DataContext as AsmWindowViewModel;
            if (asmWindowViewModel != null)
            {
                // The dialog size is multiplied by the owner view model's ScaleX and ScaleY. For
                // example, a 600 by 400 dialog with scales 1.5 and 1.25 opens at 900 by 500.
                dialog.Width = dialog.Width*asmWindowViewModel.ScaleX;
                dialog.Height = dialog.Height*asmWindowViewModel.ScaleY;
            }
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dialog.ShowActivated = true;
            dialog.ShowDialog();
            // Only a DialogResult of true counts as confirmation. False, or null after a close
            // without a result, skips reinitialization.
            bool? dialogResult = dialog.DialogResult;
            dialog.Loaded -= Window_Loaded;
            
            // // 決定ボタン押下時
            if (dialogResult == true)
            {
                // 更新者情報取得
                UserDataModel pUserInfo = null;
                // The logged-on user's record is looked up by UserSeq so its UserId can be passed
                // to EquipmentInitializer.Initialize.
                ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref pUserInfo);
                EquipmentInitializer.Initialize(pUserInfo.UserId);

                // アラームレシーバー起動ｺﾏﾝﾄﾞを送信
                try
                {
                    ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    // If the alarm-receiver call throws, the service is restarted. The error
                    // message is shown only when RestartService.restart returns true.
                    bool restart = RestartService.restart();
                    if (restart )
                    {
                        MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SERVICE_ERR, SettingMessageResource.COM_MSG_CAPTION_SERVICE_ERR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                (Application.Current.MainWindow as MasterWindow).HealthCheckRestart();
            }
            // CANCEL または 終了ボタン押下時
            // 反映が必要なので常に実行
            {
                // The grid is reloaded whatever the dialog result, so cancelling still refreshes
                // the rows and the count text. Unlike edit and delete, add does not re-check the
                // monitor-starter registry value.
                GetEquipmentInfoList();
            }

            // ボタンの使用可能状態を反映
            InitializeButtonEnabled();

            /* Notify FM Server Tab information is updated. */
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.FaceSearch);
        }

        /// <summary>
        /// Handles the Click event of the btnDecUpdate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void EditBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("SetupAp",
                        APLog.LogLevel.Debug, "MiddleItemEquipmentMain.btnDecUpdate_Click()");

            Collection<EquipmentModel> selectedEquipment = new Collection<EquipmentModel>();
            // Only the first collected model is edited. Edit is enabled only when exactly one row
            // is selected, so index 0 stands for that row.
            GetSelectedEquipments(selectedEquipment);

            // Its CameraList is emptied before GetFMServerCameraInfo is called with the model and
            // a null ServerNodeInfoData, both passed by reference. The dialog then receives both.
            selectedEquipment[0].CameraList.Clear();

            ServerNodeInfoData pServerNodeInfo = null;
            // A local variable is needed because an indexer result cannot be passed by ref. If the
            // call reassigns it, the dialog gets the new reference, not the collection entry.
            var equipment = selectedEquipment[0];
            ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraInfo(ref equipment, ref pServerNodeInfo);

            // /////////////
            // 照合サーバー情報リスト取得
            // //////////////
            Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
            // The dialog also receives the untyped equipment list, the same source the add dialog
            // uses.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref equipmentList);

            // /////////////
            // メインウィンドウ取得
            // //////////////
            DependencyObject window = Window.GetWindow(this);

            // ///////
            // ダイアログ表示
            // ///////
            FaceDeviceRegistWindow dialog = new FaceDeviceRegistWindow(equipmentList, equipment, pServerNodeInfo);
            dialog.Loaded += Window_Loaded;
            dialog.Owner = window as Window;
            dialog.DataContext = (window as Window).DataContext;
            var owner = (Window)window;
            var asmWindowViewModel = owner.DataContext as AsmWindowViewModel;
            if (asmWindowViewModel != null)
            {
                dialog.Width = dialog.Width * asmWindowViewModel.ScaleX;
                dialog.Height = dialog.Height * asmWindowViewModel.ScaleY;
            }
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dialog.ShowActivated = true;
            dialog.ShowDialog();
            bool? dialogResult = dialog.DialogResult;
            dialog.Loaded -= Window_Loaded;
            
            // // 決定ボタン押下時
            if (dialogResult == true)
            {
                UserDataModel pUserInfo = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref pUserInfo);
                EquipmentInitializer.Initialize(pUserInfo.UserId);

                // アラームレシーバー起動ｺﾏﾝﾄﾞを送信
                try
                {
                    ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    bool restart = RestartService.restart();
                    if (restart)
                    {
                        MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SERVICE_ERR, SettingMessageResource.COM_MSG_CAPTION_SERVICE_ERR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                (Application.Current.MainWindow as MasterWindow).HealthCheckRestart();
            }
        
            // Whatever the dialog result, the grid reloads first. Then SetFaceSearchMonitorStarter
            // checks the registry against the stored servers as they are now.
            GetEquipmentInfoList();

            SetFaceSearchMonitorStarter();

            // ボタンの使用可能状態を反映
            InitializeButtonEnabled();

            /* Notify FM Server Tab information is updated. */
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.FaceSearch);
        }

        /// <summary>
        /// Handles the Click event of the btnFMServerDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("SetupAp",
                        APLog.LogLevel.Debug, "MiddleItemEquipmentMain.btnFMServerDelete_Click()");
            

            UserDataModel pUserInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref pUserInfo);
            // Users whose AdminFlag is 0 cannot delete: the handler returns without a message and
            // nothing changes.
            if (pUserInfo.AdminFlag == 0)
            {
                return;
            }

            Collection<EquipmentModel> selectedEquipment = new Collection<EquipmentModel>();
            GetSelectedEquipments(selectedEquipment);

            // Only the first selected model's CameraList is cleared before the usage check.
            selectedEquipment[0].CameraList.Clear();

            // Attempt to delete EquipmentInformation
            bool infoNoUsed = true;
            // infoNoUsed becomes false if ConfirmEquipmentInfoUsage returns nonzero for any
            // selected model. In that case an extra influence warning must be accepted before the
            // usual delete confirmation.
            foreach (EquipmentModel equipmentModel in selectedEquipment)
            {
                if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmEquipmentInfoUsage(equipmentModel) != 0)
                {
                    infoNoUsed = false;
                }
            }

            if (!infoNoUsed)
            {
                MessageBoxResult msgresult = MessageBox.Show(
                    SettingMessageResource.COM_MSG_TEXT_INFLUENCE, SettingMessageResource.COM_MSG_CAPTION_CONFIRM,
                    MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                // Both prompts default to Cancel. Choosing Cancel at either one returns before
                // anything is deleted.
                if (msgresult == MessageBoxResult.Cancel)
                {
                    return;
                }
            }

            MessageBoxResult result = MessageBox.Show(
                SettingMessageResource.COM_MSG_TEXT_DELETE, SettingMessageResource.COM_MSG_CAPTION_CONFIRM,
                MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
            if (result == MessageBoxResult.Cancel)
            {
                return;
            }

            foreach (EquipmentModel equipmentModel in selectedEquipment)
            {
                // Each selected model is deleted from the database with its own call.
                ASDBRemoteObjectManager.Instance.ASDB.DeleteEquipmentInfo(equipmentModel);
            }

            // Selected rows are copied to a list first, because removing rows from the bound
            // collection changes SelectedItems while it would otherwise be enumerated.
            List<Equipment> equList = new List<Equipment>();
            foreach (Equipment selectedEquipemnt in FaceServerDataGrid.SelectedItems)
            {
                equList.Add(selectedEquipemnt);
            }
            foreach (Equipment equipment in equList)
            {
                _equipmentDataGridItem.Remove(equipment);
            }

            // After deletion, reinitialization and the alarm-receiver restart run with no
            // confirmation condition. Unlike add and edit, the health check restarts only after
            // the grid reload and registry check.
            EquipmentInitializer.Initialize(pUserInfo.UserId);

            // アラームレシーバー起動ｺﾏﾝﾄﾞを送信
            try
            {
                ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
            }
            catch (Exception)
            {
                bool restart = RestartService.restart();
                if (restart)
                {
                    MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SERVICE_ERR, SettingMessageResource.COM_MSG_CAPTION_SERVICE_ERR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            
            GetEquipmentInfoList();

            // The registry check runs after the reload, so it sees the database without the
            // deleted servers.
            SetFaceSearchMonitorStarter();

            // ボタンの使用可能状態を反映
            InitializeButtonEnabled();

            (Application.Current.MainWindow as MasterWindow).HealthCheckRestart();

            /* Notify FM Server Tab information is updated. */
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.FaceSearch);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the DataGrid.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FaceServerDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every selection change re-runs the button rules, so Edit and Delete follow the
            // number of selected rows.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentMain.FaceServerDataGrid_SelectedIndexChanged()");
            // ボタンの使用可能状態を反映
            InitializeFMServerTabButtonEnabled();
        }

        /// <summary>
        /// Gets the equipment info list.
        /// </summary>
        private void GetEquipmentInfoList()
        {
            APLog.Print("SetupAp",
                        APLog.LogLevel.Debug, "MiddleItemEquipmentMain.GetEquipmentInfoList()");
            // A new collection is created on each call, so earlier rows are dropped. Rows are
            // built only when the typed query, which fills _equipments by reference, returns 0.
            _equipmentDataGridItem = new ObservableCollection<Equipment>();

            // 機器一覧に反映
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(
                _equipmentType, ref _equipments) == 0)
            {
                foreach (EquipmentModel equipmentModel in _equipments)
                {
                    Int16 type = _equipmentType;
                    switch (type)
                    {
                        case EquipmentTypeHD300:
                            // Each row copies the name, IP address and id from the model. The
                            // Model column is the display catalog name mapped through
                            // NameChangeManager.GetAfterName.
                            _equipmentDataGridItem.Add(new Equipment
                                {
                                    Title = equipmentModel.EquipmentName,
                                    // Get Model using NameChange
                                    Model = NameChangeManager.Instance.GetAfterName(equipmentModel.DispCatalogName),
                                    Address = equipmentModel.IPAddress,
                                    EquipmentID = equipmentModel.EquipmentId,
                                });

                            // ItemsSource is assigned inside the loop, once per row, always to the
                            // same new collection.
                            FaceServerDataGrid.ItemsSource = _equipmentDataGridItem;

                            break;
                    }
                    
                }
            }

            // Update the Register count

            switch (_equipmentType)
            {
                case EquipmentTypeHD300:
                    // The count text shows rows over the limit. For example, 3 rows with a limit
                    // of 8 gives "3/8".
                    RegCountTextBlock.Text = _equipmentDataGridItem.Count.ToString()
                        + "/" + _maxRegCount;
                    break;
            }

            // 連動情報テーブル整理
            ASDBRemoteObjectManager.Instance.ASDB.DeleteExDeviceLinkageFromEquipment();
        }



        /// <summary>
        /// Setting the Face Search Monitor Starter check box.
        /// </summary>
        private void SetFaceSearchMonitorStarter()
        {
            const string key = "FaceSearchMonitorStarter";
            // If the key holds 4 but CheckParticularPersonServer finds no stored server flagged as
            // a particular-person server, the value is set to 1. Any other value is left
            // unchanged.
            if ( RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", key) == AssembleTypeAppServerAndPmonitor
                && !CheckParticularPersonServer() )
            {
                // If the Face Search Monitor Starter checkbox has been checked but HD300 is not no longer registered in this PC,
                // the checkbox should be checked off.
                RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", key, AssembleTypeAppServerOnly);
                // SaveRegistry follows SetIntRegistry so the new value for the ASM300_Setting
                // section is persisted.
                RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");
            }
        }

        /// <summary>
        /// 特別登録人物DB登録機器するかどうかを判断
        /// </summary>
        /// <returns>
        /// falseは特別登録人物DB登録機器ではない、
        /// trueは特別登録人物DB登録機器。
        /// </returns>
        private bool CheckParticularPersonServer()
        {
            // Returns true at the first EquipmentTypeHD300 server whose ServerNodeInfoData has a
            // nonzero ParticularPersonServerInfo. It returns false if none has one or if the list
            // query returns nonzero.
            bool maxFlow = false;

            Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
            // pServerNodeInfo is shared across iterations and passed by reference each time, so
            // each check reads what the latest GetFMServerCameraInfo call left in it.
            ServerNodeInfoData pServerNodeInfo = null;

            // すべて表示
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(
                EquipmentTypeHD300, ref equipmentList) == 0)
            {
                foreach (EquipmentModel equipmentModel in equipmentList)
                {
                    // A local copy is needed because a foreach iteration variable cannot be passed
                    // by ref.
                    var equipment = equipmentModel;
                    ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraInfo(ref equipment, ref pServerNodeInfo);

                    // 特別登録人物DB登録機器かどうか判断
                    if (pServerNodeInfo.ParticularPersonServerInfo != 0)
                    {
                        maxFlow = true;
                        break;
                    }
                }
            }

            return maxFlow;
        }
    }

    /// <summary>
    /// Equipment Class
    /// </summary>
    public class Equipment
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        public string Address { get; set; }

        /// <summary>
        /// The equipment ID
        /// </summary>
        public int EquipmentID { get; set; }
    }
}
