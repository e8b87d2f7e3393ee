using System;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// The main window's operation side: the operation tab, the live tabs 1-4, the alarm
    /// controls, the menu controls of the flyout, the licence expiry timer and the remote object
    /// the other programs ask (start check / stop request).
    /// </summary>
    public partial class MasterWindow
    {
        /// <summary>操作タブ</summary>
        public OperationTabItem OpeItem { get; private set; }

        /// <summary>ライブタブ 1-4 (null until opened)</summary>
        public LiveTabItem Live1TabItem { get; private set; }
        public LiveTabItem Live2TabItem { get; private set; }
        public LiveTabItem Live3TabItem { get; private set; }
        public LiveTabItem Live4TabItem { get; private set; }

        /// <summary>アラーム・障害イベント処理</summary>
        public AlarmEventControl AlarmEventControl { get; private set; }

        /// <summary>ライブ専用モニタのアラーム表示</summary>
        public LiveMonitorAlarmEventControl LiveMonitorAlarmEventControl { get; private set; }

        /// <summary>フライアウトのシステムメニュー</summary>
        public SystemMenuControl systemMenuControl { get; private set; }

        /// <summary>フライアウトのライブメニュー</summary>
        public LiveMenuControl LiveMenuControl { get; private set; }

        /// <summary>使用期限チェックタイマー</summary>
        public Timer.ExpirationTimer ExpirationTimer { get; private set; }

        private AsmRemoteObjectControl _asmRemoteObjectControl;

        private readonly RebootProgressControl _rebootProgressControl = new RebootProgressControl();

        partial void InitializeOperation()
        {
            // The alarm control comes before the operation tab: building the tab binds its CU-950
            // alarm reset key to the control (Cu950ControllerEventManager); the tab's data follows.
            this.AlarmEventControl = new AlarmEventControl(this, null);
            this.OpeItem = this.OpenTab(() => new OperationTabItem());
            OperationContentData commonData = this.OpeItem.OperationTabItemContent._commonData;
            this.AlarmEventControl.ContentData = commonData;

            // Alarm, hardware and network notices of the remote object (MainAPRemoteObject) reach the alarm control
            // on the window's thread (they come on a remoting thread; the control opens windows).
            ErrorEventManager.Instance.ConnectAlarmEventHandler(this.AlarmEvent);
            ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(this.HardwareErrorEvent);
            ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(this.NetworkErrorEvent);
            this.LiveMonitorAlarmEventControl = new LiveMonitorAlarmEventControl(this, 0);
            this.systemMenuControl = new SystemMenuControl(this, this.menuFlyout);
            // The flyout's operation view switches act on the operation tab's controls.
            OperationContent content = this.OpeItem.OperationTabItemContent;
            this.systemMenuControl.Init(content.LiveIPAssist, false, content, content.displayControl, content.cameraControl,
                                        content.hddControl, content.sdControl, content.morControl);
            this.LiveMenuControl = new LiveMenuControl(this, this.menuFlyout);
            this.LiveMenuControl.Init();

            // The licence expiry check runs from the start (as the full-screen form of the main
            // application does): the reminder is first due one interval from now.
            this.ExpirationTimer = new Timer.ExpirationTimer(this, commonData);
            this.ExpirationTimer.ExpirationStart(DateTime.Now);

            if ((1 == Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("HSMode"))
                || (1 == Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("RemoteReset")))
            {
                this._asmRemoteObjectControl = new AsmRemoteObjectControl(this);
                this._asmRemoteObjectControl.SetAsmRemoteObject();
            }
        }

        partial void CloseOperation()
        {
            // A log-out builds a new window: this window's alarm control stops receiving.
            if (this.AlarmEventControl != null)
            {
                ErrorEventManager.Instance.DisconnectAlarmEventHandler(this.AlarmEvent);
                ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(this.HardwareErrorEvent);
                ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(this.NetworkErrorEvent);
            }
            if (this.ExpirationTimer != null)
            {
                this.ExpirationTimer.ExpirationStop();
            }
        }

        private void AlarmEvent(object sender, AlarmEventArgs e)
        {
            this.Dispatcher.BeginInvoke((Action)(() => this.AlarmEventControl.AlarmEventHandler(sender, e)));
        }

        private void HardwareErrorEvent(object sender, HardwareErrorEventArgs e)
        {
            this.Dispatcher.BeginInvoke((Action)(() => this.AlarmEventControl.HardwareErrorEvent2Handler(sender, e)));
        }

        private void NetworkErrorEvent(object sender, NetworkErrorEventArgs e)
        {
            this.Dispatcher.BeginInvoke((Action)(() => this.AlarmEventControl.NetworkErrorEventHandler(sender, e)));
        }

        /// <summary>Opens the first live tab (1-4) that is not open yet, else selects tab 1.</summary>
        partial void OpenLiveTab()
        {
            if (this.Live1TabItem == null || !this.Tab_Dragablez.Items.Contains(this.Live1TabItem))
            {
                this.Live1TabItem = this.AddLiveTab(1);
            }
            else if (this.Live2TabItem == null || !this.Tab_Dragablez.Items.Contains(this.Live2TabItem))
            {
                this.Live2TabItem = this.AddLiveTab(2);
            }
            else if (this.Live3TabItem == null || !this.Tab_Dragablez.Items.Contains(this.Live3TabItem))
            {
                this.Live3TabItem = this.AddLiveTab(3);
            }
            else if (this.Live4TabItem == null || !this.Tab_Dragablez.Items.Contains(this.Live4TabItem))
            {
                this.Live4TabItem = this.AddLiveTab(4);
            }
            else
            {
                this.Live1TabItem.IsSelected = true;
            }
        }

        private LiveTabItem AddLiveTab(int tabId)
        {
            LiveTabItem tab = new LiveTabItem(tabId);
            this.Tab_Dragablez.Items.Add(tab);
            tab.IsSelected = true;
            return tab;
        }

        /// <summary>
        /// A camera's connection state changed (hardware error / health check): the camera's icon
        /// in the operation tab's device tree and download tree turns to error or back.
        /// </summary>
        public void SetCameraIcon(HardwareErrorEventArgs.CameraConnectionState state, int equipmentId, int cameraId)
        {
            if (state == HardwareErrorEventArgs.CameraConnectionState.NotChanged || this.OpeItem == null)
            {
                return;
            }
            bool error = state == HardwareErrorEventArgs.CameraConnectionState.Disconnected;
            OperationContent content = this.OpeItem.OperationTabItemContent;
            SetDeviceTreeError(content.DeviceTreeView.Items, equipmentId, cameraId, error);
            if (content.DownloadCommonControl != null)
            {
                content.DownloadCommonControl.SetCameraIcon(cameraId, error);
            }
        }

        private static void SetDeviceTreeError(ItemCollection items, int equipmentId, int cameraId, bool error)
        {
            foreach (object item in items)
            {
                TreeViewItem treeItem = item as TreeViewItem;
                if (treeItem == null)
                {
                    continue;
                }
                if (treeItem.Items.Count > 0)
                {
                    SetDeviceTreeError(treeItem.Items, equipmentId, cameraId, error);
                }
                else
                {
                    DeviceTreeViewItem device = treeItem as DeviceTreeViewItem;
                    CheckTreeViewItem check = treeItem as CheckTreeViewItem;
                    if (device != null && device.EquipmentID == equipmentId && device.CameraID == cameraId)
                    {
                        device.IsError = error;
                    }
                    else if (check != null && check.EquipmentID == equipmentId && check.CameraID == cameraId)
                    {
                        check.IsError = error;
                    }
                }
            }
        }

        /// <summary>Marks the cameras of a search tree whose node in the operation tab's device tree shows an error.</summary>
        partial void MergeDeviceTreeError(ItemCollection items)
        {
            if (this.OpeItem == null)
            {
                return;
            }
            MergeDeviceTreeError(this.OpeItem.OperationTabItemContent.DeviceTreeView.Items, items);
        }

        private static void MergeDeviceTreeError(ItemCollection source, ItemCollection target)
        {
            foreach (object item in source)
            {
                TreeViewItem treeItem = item as TreeViewItem;
                if (treeItem == null)
                {
                    continue;
                }
                if (treeItem.Items.Count > 0)
                {
                    MergeDeviceTreeError(treeItem.Items, target);
                }
                else
                {
                    DeviceTreeViewItem device = treeItem as DeviceTreeViewItem;
                    if (device != null && device.IsError)
                    {
                        SetDeviceTreeError(target, device.EquipmentID, device.CameraID, true);
                    }
                }
            }
        }

        /// <summary>Shows the restart progress dialog (a child program restarts after a setting was saved).</summary>
        public void RestartProgressStart(string title, string caption)
        {
            this._rebootProgressControl.RunWorkerStart(title, caption);
        }
    }
}
