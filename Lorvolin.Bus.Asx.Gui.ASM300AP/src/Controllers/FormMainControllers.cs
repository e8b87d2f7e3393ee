/*
 * Provides three pieces of the main window's control layer: an inter-process remoting endpoint
 * through which another process can ask whether settings are open or request shutdown, a
 * right-click menu handler for the equipment tree, and two plain records describing download
 * devices and files. AsmRemoteObjectControl registers an IPC channel and a marshalled object whose
 * Check and Stop events call back into the main window. Stop requests are moved onto the UI
 * thread, and the window is closed only when no blocking screen or message box of its own is
 * showing. EquipmentContextMenuControl records the tree item under the mouse when the menu opens,
 * and each menu command acts on that stored item.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Input;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.ServiceModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using System.Net.Sockets;
using System.Text;
using Lorvolin.Bus.Asx.Gui.AsmRemoteObject;

using Lorvolin.Bus.Asx.Gui;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// Class      : AsmRemoteObjectControl
    /// <br>Note	   : AsmRemoteObjectControl</br>
    /// </summary>
    public class AsmRemoteObjectControl
    {
        #region Private Member
        /// <summary>
        /// Set once in the constructor. msg_Stop uses it to reach the Dispatcher, the operation tab
        /// content and Close, so those calls must run on its UI thread.
        /// </summary>
        private MasterWindow _master;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="master"></param>
        public AsmRemoteObjectControl(MasterWindow master)
        {
            _master = master;
        }

        /// <summary>
        /// Must run before any other process can reach the Check or Stop callbacks. Calling it
        /// again first removes the channel left by an earlier call, so the registration is rebuilt
        /// rather than duplicated.
        /// </summary>
        public void SetAsmRemoteObject()
        {
            APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "SetAsmRemoteObject()");

            try
            {
                // A channel name can be registered only once per application domain, so any
                // existing channel under this name is looked up and unregistered before a new one
                // is created.
                System.Runtime.Remoting.Channels.IChannel regChannel = System.Runtime.Remoting.Channels.ChannelServices.GetChannel("asmRemoteServer");
                if (regChannel != null)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Debug, "SetAsmRemoteObject() ★登録済みの為削除");
                    System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(regChannel);
                }

                // Re-checks after the unregister. If a channel with this name still exists,
                // nothing is registered and the method simply returns.
                if (System.Runtime.Remoting.Channels.ChannelServices.GetChannel("asmRemoteServer") == null)
                {
                    // The first argument is the channel name used by the lookups above, and the
                    // second is the IPC port name that client processes connect to. The true
                    // passed to RegisterChannel asks for a secured channel.
                    System.Runtime.Remoting.Channels.Ipc.IpcServerChannel serverChannel = new System.Runtime.Remoting.Channels.Ipc.IpcServerChannel("asmRemoteServer", "asmRemote");
                    System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(serverChannel, true);
                    System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(typeof(AsmRemoteObject.AsmRemoteObject), "asmMessage", System.Runtime.Remoting.WellKnownObjectMode.SingleCall);

                    // オブジェクトへの参照を取得。
                    AsmRemoteObject.AsmRemoteObject msg = new AsmRemoteObject.AsmRemoteObject();
                    // Only this marshalled instance has its handlers attached, so remote Check and
                    // Stop calls reach msg_Check and msg_Stop through it.
                    msg.Check += new AsmRemoteObject.AsmRemoteObject.CheckHandler(msg_Check);
                    msg.Stop += new AsmRemoteObject.AsmRemoteObject.StopHandler(msg_Stop);
                    // リモートオブジェクトをマーシャリング
                    System.Runtime.Remoting.RemotingServices.Marshal(msg, "asmMessage");

                    // リモートオブジェクトの接続要求を処理するチャンネルの開始
                    serverChannel.StartListening(null);
                }
            }
            catch (Exception e)
            {
                // Any registration failure is only logged at Debug level and is not rethrown, so
                // the caller cannot tell whether the endpoint exists.
                APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "SetAsmRemoteObject() ★登録失敗 ex=" + e.ToString());
            }
        }


        #region msg_Check
        /// <summary>
        /// Answers a remote check: returns 1 while the settings screen is shown and 0 otherwise. It
        /// reads a static flag, so the result does not depend on which window instance asked.
        /// </summary>
        private int msg_Check()
        {
            APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "msg_Check()");
            if (SettingContent.IsSettingShown == true)
            {
                return 1;
            }
            return 0;
        }
        #endregion
        #region msg_Stop
        /// <summary>
        /// Matches msg_Stop's signature so it can be passed to Dispatcher.Invoke.
        /// </summary>
        private delegate int MsgStopDelegate();

        #region EnumWindow/CheckMessageBox
        /// <summary>
        /// Callback signature for EnumWindows. Returning true continues the enumeration, and
        /// returning false stops it.
        /// </summary>
        internal delegate bool WNDENUMPROC(IntPtr hWnd, IntPtr lParam); // コールバック関数の型

        /// <summary>
        /// Called once per top-level window. Invisible windows return true, so they are skipped
        /// without stopping the enumeration.
        /// </summary>
        static bool EnumerateWindow(IntPtr hWnd, IntPtr lParam)
        {
            // メッセージボックスかチェック
            if (NativeMethods.IsWindowVisible(hWnd))
            {
                return CheckMessageBox(hWnd);
            }
            return true;
        }

        /// <summary>
        /// Returns false, which stops EnumWindows, only when the window's class name equals the
        /// fixed dialog class string and its owning process has one of the two listed names. Every
        /// other window returns true.
        /// </summary>
        private static bool CheckMessageBox(IntPtr hWnd)
        {
            // ウィンドウのクラス名を取得
            StringBuilder cls = new StringBuilder(4096);
            // The StringBuilder's capacity is passed as the maximum length, so a class name longer
            // than 4096 characters would be cut short and would not match.
            NativeMethods.GetClassName(hWnd, cls, cls.Capacity);

            // メッセージボックスかどうかはクラス名で確認
            if ("#32770" == cls.ToString())
            {
                int prcId;
                // ウィンドウのプロセスIDを取得する
                NativeMethods.GetWindowThreadProcessId(hWnd, out prcId);
                // Looks up the process by the ID that GetWindowThreadProcessId filled in, so the
                // dialog can be matched to its owning program by name.
                System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(prcId);

                // プロセスが自ツールよりメッセージボックスの場合
                if (p.ProcessName == "asm300ope" || p.ProcessName == "asm300liveIP")
                {
                    APLog.Print("MainForm", APLog.LogLevel.Debug, "msg_Stop() className=" + cls + ", p.ProcessName=" + p.ProcessName);
                    // メッセージボックスが表示されていることがわかったら列挙を中断して終了
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// P/Invoke declarations for the user32 functions used by the window scan.
        /// </summary>
        internal static class NativeMethods
        {
            [DllImport("user32.dll")]
            internal static extern bool IsWindowVisible(IntPtr hwnd);

            [DllImport("User32.Dll", CharSet = CharSet.Unicode)]
            internal static extern int GetClassName(IntPtr hWnd, StringBuilder s, int nMaxCount);

            [DllImport("user32")]
            internal static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

            [DllImport("user32")]
            internal static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, IntPtr lParam);
        }
        #endregion


        /// <summary>
        /// 外部プロセスからの終了要求に呼ばれる関数
        /// 現在、外部プロセスはManagerのみ
        /// </summary>
        /// <returns>処理終了結果（0:終了 / 1:終了不可）</returns>
        private int msg_Stop()
        {
            // 別スレッドから呼ばれるため、UIスレッドに呼び出しを変更する
            if (!_master.Dispatcher.CheckAccess())
            {
                APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "msg_Stop() 別スレッドの為Invoke呼出");
                // Invoke is synchronous: the remote caller's thread waits while msg_Stop runs
                // again on the UI thread, where CheckAccess is true, and the boxed int result is
                // passed back. For example, if a search screen is open, the UI-thread call returns
                // 1 and the remote caller receives 1.
                return (int)_master.Dispatcher.Invoke(DispatcherPriority.Normal, new MsgStopDelegate(msg_Stop));
            }

            // The checks run in order, and the first blocking condition returns 1 without closing.
            // Both SD log windows and the search screen are checked before the more costly scan of
            // all windows.
            try
            {
                APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "msg_Stop() Start");

                // SDログ画面表示中かチェック
                if (_master.OpeItem.OperationTabItemContent.SdLogDisplayEWindow != null)
                {
                    APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "msg_Stop() SDログリスト画面表示中の為アプリ終了不可");
                    return 1;
                }
                // SDログ画面表示中かチェック
                if (_master.OpeItem.OperationTabItemContent.SdLogDisplayPortalCGIWindow != null)
                {
                    APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "msg_Stop() SDログリスト画面表示中の為アプリ終了不可");
                    return 1;
                }

                // 検索画面表示中かチェック
                if (SearchContent.IsSearchShown == true)
                {
                    APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "msg_Stop() 検索画面表示中の為アプリ終了不可");
                    return 1;
                }

                // EnumWindows関数を使い、表示中のウィンドウをループ
                if (!NativeMethods.EnumWindows(EnumerateWindow, IntPtr.Zero))
                {
                    // 自ツールのメッセージボックスが表示されている場合は終了しない
                    APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "msg_Stop() メッセージボックス表示中の為アプリ終了不可");
                    return 1;
                }

                // Re-enables the window if something has disabled it, so the close that follows
                // goes ahead in its normal enabled state.
                if (_master.IsEnabled == false)
                {
                    _master.IsEnabled = true;
                }

                // The HS stop flag is set before Close, so any code that runs while the window is
                // closing sees it as true.
                SetStopFlagHsMode(true);

                // 外部プロセス要求により終了
                _master.Close();

                APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "msg_Stop() End 正常");
                return 0;
            }
            catch (Exception e)
            {
                // If anything above throws, including the close itself, the flag is set back to
                // false and the method falls through to return 1, telling the caller the shutdown
                // did not happen.
                SetStopFlagHsMode(false);

                APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "msg_Stop() End 異常 ex=" + e);
            }
            return 1;
        }
        #endregion


        /// <summary>
        /// HSモード停止フラグ設定
        /// </summary>
        /// <param name="flag"></param>
        private void SetStopFlagHsMode(bool flag)
        {
            // Writes straight into the operation tab's shared data object, so every reader of
            // _hsStopFlag there sees the change at once.
            APLog.Print("AsmRemoteObjectControl", APLog.LogLevel.Debug, "SetStopFlagHsMode()");

            _master.OpeItem.OperationTabItemContent._commonData._hsStopFlag = flag;
        }
        #region HSモード開始処理
        /// <summary>
        /// HSモード開始処理
        /// </summary>
        public void HsModeStart()
        {
        }
        #endregion

    }


    /// <summary>
    /// 機器選択画面右クリックコントロール
    /// </summary>
    public class EquipmentContextMenuControl
    {
        /// <summary>
        /// The command type name passed to EquipmentManager.QueryCommand to obtain an
        /// IOperatingWindow command.
        /// </summary>
        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";

        /// <summary>
        /// Supplies the tree view, the menu and the menu items. Its event handlers are attached in
        /// the constructor and never detached.
        /// </summary>
        private OperationContent _operationContent;
        /// <summary>
        /// Mouse position relative to DeviceTreeView, captured when the menu opens.
        /// </summary>
        private Point _point;
        /// <summary>
        /// The item under the mouse when the menu opened. It can be null if no item was there, and
        /// every click handler checks it before acting.
        /// </summary>
        private DeviceTreeViewItem _selectTreeViewItem;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="operationContent"></param>
        public EquipmentContextMenuControl(OperationContent operationContent)
        {
            _operationContent = operationContent;
            _operationContent.TreeViewContextMenu.Opened += new RoutedEventHandler(TreeViewContextMenu_Opened);
            _operationContent.EquipmentStartBrowser.Click += new RoutedEventHandler(EquipmentStartBrowser_Click);
            _operationContent.EquipmentResetIcon.Click += new RoutedEventHandler(EquipmentResetIcon_Click);
            // NetworkMIC機能対応
            _operationContent.MicStartBrowser.Click += new RoutedEventHandler(MicStartBrowser_Click);
        }

        private void TreeViewContextMenu_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
        }

        /// <summary>
        /// Runs when the menu opens, before any item can be clicked, so the click handlers act on
        /// the tree item that was right-clicked rather than on the tree's selection.
        /// </summary>
        private void TreeViewContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            try
            {
                _point = Mouse.GetPosition(_operationContent.DeviceTreeView);
                _selectTreeViewItem = TreeViewItemAssistant.GetTreeViewItemFromPoint(_operationContent.DeviceTreeView, _point);
            }
            catch (Exception ex)
            {
                APLog.Print("EquipmentContextMenuControl", APLog.LogLevel.Error, "EquipmentStartBrowser_Click() " + ex.Message);
            }
        }

        /// <summary>
        /// Browser通信画面起動 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EquipmentStartBrowser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                APLog.Print("EquipmentContextMenuControl", APLog.LogLevel.Debug, "EquipmentStartBrowser_Click()");

                // Nothing happens when the menu was opened over empty space.
                if (_selectTreeViewItem != null)
                {
                    int equipmentId = _selectTreeViewItem.EquipmentID;
                    int cameraId = _selectTreeViewItem.CameraID;

                    // SANYO機の場合はSANYOOCXの表示(在線するか判定を行う)
                    if ((_selectTreeViewItem.Talvato == true) && (TalvatoDvrManager.Instance.SearchId(equipmentId) == true))
                    {
                        // Talvato items go through TalvatoDvrManager, but only if that manager
                        // knows the equipment ID. Any other item, or a Talvato ID the manager does
                        // not find, falls through to the generic command path.
                        TalvatoDvrManager.Instance.StartOperatingWindow(equipmentId);
                    }
                    // その他はBrowserOCXの表示
                    else
                    {
                        CommandInfo command = EquipmentManager.Instance.QueryCommand(equipmentId, COMMAND_TYPE_OPERATINGWINDOW, null);
                        // The operating window opens and the action is logged only when the
                        // equipment reports the command as OK. Other statuses are ignored
                        // silently.
                        if (command.CommandStatus == CommandStatus.OK)
                        {
                            (command.Command as IOperatingWindow).startOperatingWindow(cameraId);

                            CommonControlEvent.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_START_BROWSER", equipmentId, cameraId, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("EquipmentContextMenuControl", APLog.LogLevel.Error, "EquipmentStartBrowser_Click() " + ex.Message);
            }
        }

        /// <summary>
        /// Walks the tree depth first. Items with children are always searched recursively, and
        /// only leaf DeviceTreeViewItems are compared. In each collection, the first matching leaf
        /// has IsError cleared, and the break stops that collection's loop only. For example, with
        /// camID 5 and group A holding leaves 3 and 5, leaf 5 is cleared and A's loop ends, but the
        /// parent loop still goes on into group B.
        /// </summary>
        private void ResetCameraIcon(ItemCollection items, int camID)
        {
            // The foreach casts each element to TreeViewItem. An element of another type would
            // throw InvalidCastException, which the caller's catch block logs.
            foreach (TreeViewItem item in items)
            {
                if (item.Items.Count > 0)
                {
                    // 子Itemがある場合は子Itemを検索
                    ResetCameraIcon(item.Items, camID);
                }
                else
                {
                    if (item is DeviceTreeViewItem)
                    {
                        DeviceTreeViewItem dItem = (DeviceTreeViewItem)item;
                        if (dItem.CameraID == camID)
                        {
                            dItem.IsError = false;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// アイコンリセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EquipmentResetIcon_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                APLog.Print("EquipmentContextMenuControl", APLog.LogLevel.Debug, "EquipmentResetIcon_Click()");

                if (_selectTreeViewItem != null)
                {
                    int equipmentId = _selectTreeViewItem.EquipmentID;
                    int cameraId = _selectTreeViewItem.CameraID;

                    // Only items with a positive camera ID are handled. Others, such as items with
                    // camera ID 0, do nothing and write no operation log.
                    if (cameraId > 0)
                    {
                        // 機器選択TreeView
                        ResetEquipmentTreeCameraIcon(cameraId);
                        // ダウンロードTreeView
                        if (_operationContent.DownloadCommonControl != null)
                        {
                            // The download tree exists only once its control has been created, so
                            // this step is skipped while DownloadCommonControl is null.
                            _operationContent.DownloadCommonControl.ResetDownloadTreeCameraIcon(cameraId);
                        }
                        // MAP
                        MasterWindow masterWindow = Window.GetWindow(_operationContent) as MasterWindow;
                        // The map is reset only when the hosting window is a MasterWindow that has
                        // a map tab.
                        if (masterWindow != null && masterWindow.MapTabItem != null)
                        {
                            masterWindow.MapTabItem.MapTabItemContent.ResetCameraIcon(cameraId, MapContent.CamreIconResetType.ErrorReset);
                        }

                        CommonControlEvent.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_RESET_ICON", equipmentId, cameraId, false);
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("EquipmentContextMenuControl", APLog.LogLevel.Error, "EquipmentResetIcon_Click() " + ex.Message);
            }
        }

        private void ResetEquipmentTreeCameraIcon(int camID)
        {
            ResetCameraIcon(_operationContent.DeviceTreeView.Items, camID);
        }

        /// <summary>
        /// NetworkMIC Browser通信画面起動
        /// </summary>
        private void MicStartBrowser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                APLog.Print("EquipmentContextMenuControl", APLog.LogLevel.Debug, "MicStartBrowser_Click()");

                if (_selectTreeViewItem != null)
                {
                    // Seeds the lookup with the item's camera ID. GetMicID then overwrites both
                    // equipmentId and camID with the microphone's own IDs.
                    int camID = _selectTreeViewItem.CameraID;
                    MicComponent micComponent;
                    int equipmentId = 0;
                    // Micの取得
                    micComponent = new MicComponent(camID, true);
                    if (micComponent != null)
                    {
                        // Mic取得
                        micComponent.GetMicID(out equipmentId, out camID);
                        // Unlike the camera browser, this checks the command for null, and it
                        // passes the equipment ID rather than a camera ID to startOperatingWindow.
                        CommandInfo command = EquipmentManager.Instance.QueryCommand(equipmentId, COMMAND_TYPE_OPERATINGWINDOW, null);
                        if (command != null && command.CommandStatus == CommandStatus.OK)
                        {
                            (command.Command as IOperatingWindow).startOperatingWindow(equipmentId);

                            CommonControlEvent.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_START_BROWSER", equipmentId, camID, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("EquipmentContextMenuControl", APLog.LogLevel.Error, "MicStartBrowser_Click() " + ex.Message);
            }
        }
    }


    /// <summary>
    /// ダウンロード機器情報
    /// </summary>
    public class DownloadDeviceInfo
    {
        /// <summary>
        /// Holds values only. Nothing here checks that IDs, channel and names belong together, so
        /// the code that fills the object must keep them consistent.
        /// </summary>
        public Int32 Index { get; set; }

        public Int32 EquipmentID { get; set; }

        public String CatalogName { get; set; }

        public String RecorderName { get; set; }

        public Int32 CameraID { get; set; }

        public Int32 CameraCH { get; set; }

        public String CameraName { get; set; }

        public Boolean ASR500AudioError { get; set; }

        public DownloadDeviceInfo()
        {
        }
    }


    /// <summary>
    /// ダウンロードファイル情報
    /// </summary>
    public class DownloadFileInfo
    {
        /// <summary>
        /// A plain data holder with no validation. FormatType is a bare integer whose meaning is
        /// not defined here, and ASR500AudioError simply carries through whatever value it is
        /// given.
        /// </summary>
        public Int32 EquipmentID { get; set; }

        public String RecorderName { get; set; }

        public String CameraName { get; set; }

        public String DirPath { get; set; }

        public String DownloadFileName { get; set; }

        public String SaveFileName { get; set; }

        public Int32 FormatType { get; set; }

        public Boolean ASR500AudioError { get; set; }

        public DownloadFileInfo()
        {
        }
    }
}
