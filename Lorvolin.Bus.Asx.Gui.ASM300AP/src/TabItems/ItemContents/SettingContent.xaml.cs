/*
 * Hosts a settings screen built from tab items whose content panels are created when a tab is
 * selected and dropped when it is unselected, plus a device-management popup window. The
 * constructor hides tabs and the popup's external-device button according to lineup, option
 * licenses and edition, and logs a start entry; ItemTabClosing logs the matching end entry.
 * Selecting the device tab shows the popup beside that tab. The popup's buttons hide it and put an
 * easy, advanced or external-device setting screen into the tab. Those screens receive callbacks
 * that return to the popup or announce a device settings change. A static flag tracks whether the
 * screen is open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class SettingContent : Border
    {
        /// <summary>
        /// Static and shared by all instances; set in the constructor and cleared in
        /// ItemTabClosing.
        /// </summary>
        private static bool IS_SETTING_SHOWN = false;

        public static bool IsSettingShown
        {
            get { return SettingContent.IS_SETTING_SHOWN; }
        }

        // DeviceManagerPopup
        private DeviceManagerPopup _deviceMngPop = new DeviceManagerPopup();

        /// <summary>
        /// Signature shared by the back and finish callbacks handed to the device setting screens.
        /// </summary>
        public delegate void FinishEquipmentSetting();

        // デバイス設定完了イベント
        public event FinishEquipmentSetting DelegateBackEquipmentSetting;

        // デバイス設定完了イベント
        public event FinishEquipmentSetting DelegateFinishEquipmentSetting;

        public SettingContent()
        {
            InitializeComponent();
            // Bound to private handlers so neither event is null when passed to a setting screen;
            // the screens get the delegate value current at their construction, so handlers added
            // later with += are not in the copy they hold.
            DelegateBackEquipmentSetting = new FinishEquipmentSetting(BackEquipmentSetting);
            DelegateFinishEquipmentSetting = new FinishEquipmentSetting(FinishedEquipmentSetting);

            IS_SETTING_SHOWN = true;

            _deviceMngPop.EasySettingBtn.Click += EasySettingBtn_Click;
            _deviceMngPop.NormalSettingBtn.Click += NormalSettingBtn_Click;
            _deviceMngPop.ConnecteddeviceBtn.Click += ConnecteddeviceBtn_Click;

            // ASM290 hides the external-device button and the folder, map and face tabs, and
            // retitles the controller tab. ASM300 shows the face tab only with FACE_REC. It shows
            // the external-device button with either recorder or viewer option, or when the
            // ExDevice setting is 1. Other lineups keep the XAML defaults.
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupValue.ASM290:
                    // ライセンスオプションがない場合は、外部機器設定は非表示
                    _deviceMngPop.ConnecteddeviceBtn.Visibility = Visibility.Collapsed;
                    FolderTabItem.Visibility = Visibility.Collapsed;
                    MapTabItem.Visibility = Visibility.Collapsed;
                    FaceSearchTabItem.Visibility = Visibility.Collapsed;
                    ControllerTabItemHeader.Text = SettingMessageResource.SETTING_CONTENT_0001;
                    break;
                case ConstantManager.LineupValue.ASM300:
                    // 顔照合オプションライセンスがない場合は顔照合設定を非表示にする
                    if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACE_REC))
                    {
                        FaceSearchTabItem.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        FaceSearchTabItem.Visibility = Visibility.Collapsed;
                    }

                    // 接続機器のオプションライセンスがない場合は、外部機器設定は非表示にする
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EX_RECODER) || 
                        ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EX_VIEWER) || 
                        ConstantManager.Instance.GetAsInt("ExDevice") == 1)
                    {
                        _deviceMngPop.ConnecteddeviceBtn.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        _deviceMngPop.ConnecteddeviceBtn.Visibility = Visibility.Collapsed;
                    }

                    // Within ASM300 only, the OEM edition also loses the map tab.
                    if(
                        ConstantManager.Edition == ConstantManager.EditionType.OEM
                        )
                    {
                        MapTabItem.Visibility = Visibility.Collapsed;
                    }
                        break;
                default:
                    break;
            }

            // Runs after the switch for every lineup, so an OEM edition hides the controller tab
            // even on ASM290.
            if(
                ConstantManager.Edition == ConstantManager.EditionType.OEM
                )
            {
                this.ControllerTabItem.Visibility = Visibility.Collapsed;
            }

            // Paired with SYS_LOG_SETUPSOFT_END in ItemTabClosing to bracket the time the settings
            // screen is open.
            ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_SETUPSOFT_START", 0, 0, 0);
        }

        #region IASMTabItem

        public void ItemTabDragStarted(bool isSelected) { }

        public void ItemTabDragCompleted(bool isSelected) { }

        /// <summary>
        /// The popup is a separate window placed in screen coordinates and does not follow its
        /// owner, so it is repositioned on each move while visible.
        /// </summary>
        public void ItemParentMoving()
        {
            // デバイス設定が開いている場合
            if (_deviceMngPop.IsVisible)
            {
                AdjustPopupPosition();
            }
        }

        public void ItemParentSizing()
        {
        }

        public void ItemParentClosing()
        {
        }

        /// <summary>
        /// Deferred to Loaded priority so the new layout is in place before PointToScreen and
        /// ActualWidth are read for the scaled position.
        /// </summary>
        public void ItemParentScaling(double scale)
        {
            // デバイス設定が開いている場合
            if (_deviceMngPop.IsVisible)
            {
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    AdjustPopupPosition();
                }), System.Windows.Threading.DispatcherPriority.Loaded);
            }
        }

        public void ItemTabClosing()
        {
            SettingContent.IS_SETTING_SHOWN = false;
            // Closing rather than hiding ends the popup window for good, so this control cannot
            // show it again afterwards.
            this._deviceMngPop.Close();

            ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_SETUPSOFT_END", 0, 0, 0);
        }

        public void ItemSettingsChanged(SettingsType type) { }

        /// <summary>
        /// When the outer tab holding this screen loses selection the popup hides. When that tab is
        /// reselected, the popup returns only if the device tab is selected and holds no setting
        /// screen. Non-null content means an easy, advanced or external-device screen replaced the
        /// popup.
        /// </summary>
        public void ItemTabSelectedChange(object sender, System.Windows.RoutedEventArgs e)
        {
            TabItem tabItem = sender as TabItem;
            if (tabItem != null)
            {
                if (!tabItem.IsSelected)
                {
                    this._deviceMngPop.Hide();
                }
                else if (this.DeviceMngTabItem.IsSelected && this.DeviceMngTabItem.Content == null)
                {
                    AdjustPopupPosition();
                    this._deviceMngPop.Show();
                }
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// Builds a new part on each selection. Because TabItem_Unselected clears content, every
        /// visit starts fresh and earlier edits in a part are dropped.
        /// </summary>
        private void TabItem_Selected(object sender, RoutedEventArgs e)
        {
            TabItem selectedTabItem = sender as TabItem;
            if (selectedTabItem == null)
            {
                return;
            }

            // Leaving the device tab for any other tab hides the popup so it does not float over
            // unrelated content.
            if (selectedTabItem.Name != this.DeviceMngTabItem.Name)
            {
                this._deviceMngPop.Hide();
            }

            if (selectedTabItem.Name == this.SystemTabItem.Name)
            {
                selectedTabItem.Content = new SystemSettingPart();
            }
            else if (selectedTabItem.Name == this.DeviceMngTabItem.Name)
            {
                // The device tab gets no content here; the popup opens at Loaded priority so the
                // tab's screen position and width are final when AdjustPopupPosition reads them.
                selectedTabItem.Dispatcher.BeginInvoke((Action)(() =>
                {
                    DevicePopup_Open();
                }), System.Windows.Threading.DispatcherPriority.Loaded);
            }
            else if (selectedTabItem.Name == this.UserMngTabItem.Name)
            {
                selectedTabItem.Content = new UserSettingPart();
            }
            else if (selectedTabItem.Name == this.GroupTabItem.Name)
            {
                selectedTabItem.Content = new GroupSettingPart();
            }
            else if (selectedTabItem.Name == this.FolderTabItem.Name)
            {
                selectedTabItem.Content = new FolderSettingPart();
            }
            else if (selectedTabItem.Name == this.SequenceTabItem.Name)
            {
                selectedTabItem.Content = new SequenceSettingPart();
            }
            else if (selectedTabItem.Name == this.DefaultScreenTabItem.Name)
            {
                selectedTabItem.Content = new MonitorSettingPart();
            }
            else if (selectedTabItem.Name == this.MapTabItem.Name)
            {
                selectedTabItem.Content = new MapSettingPart();
            }
            else if (selectedTabItem.Name == this.FaceSearchTabItem.Name)
            {
                selectedTabItem.Content = new FaceMatchingPart();
            }
            else if (selectedTabItem.Name == this.EventTabItem.Name)
            {
                selectedTabItem.Content = new EventSettingsPart();
            }
            else if (selectedTabItem.Name == this.CommTabItem.Name)
            {
                selectedTabItem.Content = new CommunicationSettingPart();
            }
            else if (selectedTabItem.Name == this.ControllerTabItem.Name)
            {
                selectedTabItem.Content = new ControllerSettingPart();
            }
            else if (selectedTabItem.Name == this.MaintenanceTabItem.Name)
            {
                selectedTabItem.Content = new MaintenanceSettingPart();
            }
            else if (selectedTabItem.Name == this.RegistrationofLicenseTabItem.Name)
            {
                selectedTabItem.Content = new LicenceRegisterPart();
            }
        }

        private void TabItem_Unselected(object sender, RoutedEventArgs e)
        {
            TabItem unselectedTabItem = sender as TabItem;
            if (unselectedTabItem == null)
            {
                return;
            }

            // Clearing the device tab also removes any setting screen, so the next selection of
            // that tab brings back the popup instead.
            unselectedTabItem.Content = null;
        }

        private void EasySettingBtn_Click(object sender, RoutedEventArgs e)
        {
            // デバイス設定ウィンドウが非表示になった後、画面遷移
            this._deviceMngPop.Hide();
            // The back and finish delegates let the easy screen return to the popup or report
            // completion; device detection starts right after the screen is placed.
            this.DeviceMngTabItem.Content = new DeviceMngEasySetting(Window.GetWindow(this), DelegateBackEquipmentSetting, DelegateFinishEquipmentSetting);
            //デバイス一括検索開始
            (this.DeviceMngTabItem.Content as DeviceMngEasySetting).startDeviceDetection();
        }

        private void NormalSettingBtn_Click(object sender, RoutedEventArgs e)
        {
            // デバイス設定ウィンドウが非表示になった後、画面遷移
            this._deviceMngPop.Hide();
            // Same flow as the easy path, but the advanced screen first loads the devices already
            // registered.
            this.DeviceMngTabItem.Content = new DeviceMngAdvancedSetting(Window.GetWindow(this), DelegateBackEquipmentSetting, DelegateFinishEquipmentSetting);
            (this.DeviceMngTabItem.Content as DeviceMngAdvancedSetting).SetRegisteredDevice();
        }

        /// <summary>
        /// Receives no back or finish callbacks, unlike the other two screens; the popup is hidden
        /// after the content is set, the reverse of their order.
        /// </summary>
        private void ConnecteddeviceBtn_Click(object sender, RoutedEventArgs e)
        {
            // 接続機器設定画面へ遷移
            this.DeviceMngTabItem.Content = new DeviceMngExDeviceSetting(Window.GetWindow(this));

            // デバイス設定ウィンドウが非表示になった後、画面遷移
            this._deviceMngPop.Hide();
        }

        #endregion

        /// <summary>
        /// 機器設定ウィンドウを開く
        /// </summary>
        private void DevicePopup_Open()
        {
            // ポップアップの位置調整
            AdjustPopupPosition();

            // ポップアップウィンドウの表示
            this._deviceMngPop.Show();
        }

        /// <summary>
        /// 機器設定ウィンドウの配置調整
        /// </summary>
        private void AdjustPopupPosition()
        {
            // 機器設定ウィンドウ
            Window parentWindow = Window.GetWindow(this);

            // メインウィンドウ
            AsmWindowViewModel viewModel = parentWindow.DataContext as AsmWindowViewModel;

            // サイズ調整
            this._deviceMngPop.Width = 300 * viewModel.ScaleX;
            // Width was set on the line above to 300 times ScaleX. With ScaleX and ScaleY at 1.5
            // the popup is 450 by 300. The scales come from the parent window's DataContext, which
            // must be an AsmWindowViewModel.
            this._deviceMngPop.Height = 200 * viewModel.ScaleY;

            // 位置調整
            Point offset = this.DeviceMngTabItem.PointToScreen(new Point(0, 0));
            // Top aligns with the device tab's top edge in screen coordinates.
            this._deviceMngPop.Top = offset.Y;
            // Places the popup against the tab's right edge. For example, a tab at screen X 100
            // with ActualWidth 120 and ScaleX 1.5 gives Left 100 + 180 = 280.
            this._deviceMngPop.Left = offset.X // 機器設定タブの左上
                                    + (this.DeviceMngTabItem.ActualWidth * viewModel.ScaleX); //タブのサイズ

            // Reassigned on every adjustment so the popup stays above the current parent window
            // and binds to the same view model.
            this._deviceMngPop.Owner = parentWindow;
            this._deviceMngPop.DataContext = parentWindow.DataContext;
        }

        // 機器設定を戻るイベント
        private void BackEquipmentSetting()
        {
            // Clearing the content first matters. The selection handler then finds the device tab
            // empty and schedules the popup to reopen, returning the user to the choice of setting
            // mode.
            this.DeviceMngTabItem.Content = null;
            // Null event arguments are fine because the handler only reads the sender.
            TabItem_Selected(this.DeviceMngTabItem, null);
        }

        // 機器設定が完了するイベント
        private void FinishedEquipmentSetting()
        {
            // 機器設定変更を通知
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Device);
        }
    }
}
