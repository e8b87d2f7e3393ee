/*
 * Connects the display switches of the operation view settings flyout to the display and MOR
 * controllers. It also writes an operation log entry for most switch changes. Init stores the
 * controllers and, on a first start, attaches one CheckChanged handler per switch. Each handler
 * reads the new state from the sending SwitchButton. Most handlers return early when that state
 * equals the stored RegistryAssistant OpeData value, then forward the state to DisplayControl.
 * Exceptions from the forwarded calls are logged, not rethrown. The face frame handler can be
 * detached and reattached around other code.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// システムメニュー関連コントローラ
    /// </summary>
    public class SystemMenuControl : Window
    {
        #region member variable

        /// <summary>
        /// Set by Init; the handlers use _displayControl, _morControl and _operationContent
        /// directly, so Init must run before any switch changes.
        /// </summary>
        private LiveIpProcessAssistant _liveIP_Assist = null;
        private DisplayControl _displayControl;
        private CameraControl _cameraControl;
        private HddControl _hddControl;
        private SdControl _sdControl;
        private MORControl _morControl;
        private OperationContent _operationContent;
        /// <summary>
        /// Flyout whose switches are wired in Init; only the two-argument constructor sets it, and
        /// Init with reboot false dereferences it.
        /// </summary>
        private MenuFlyoutWindow _menuFlyout;
        private Window _owner;

        #endregion

        #region constructor

        /// <summary>
        /// Leaves _menuFlyout and _owner null, so Init with reboot false cannot be used after this
        /// constructor.
        /// </summary>
        public SystemMenuControl()
        {

        }

        public SystemMenuControl(Window owner, MenuFlyoutWindow menuFlyout)
        {
            _menuFlyout = menuFlyout;
            _owner = owner;
        }

        #endregion

        #region public member

        /// <summary>
        /// 操作パネル初期化
        /// </summary>
        public void Init(LiveIpProcessAssistant liveIP_Assist, bool reboot, OperationContent operationContent, DisplayControl displayControl = null,
                         CameraControl cameraControl = null, HddControl hddControl = null,
                         SdControl sdControl = null, MORControl morControl = null)
        {

            _liveIP_Assist = liveIP_Assist;
            _displayControl = displayControl;
            _cameraControl = cameraControl;
            _hddControl = hddControl;
            _sdControl = sdControl;
            _morControl = morControl;
            _operationContent = operationContent;

            // Handlers are attached only when reboot is false. A later Init with reboot true
            // refreshes the stored references without a second subscription, which would run each
            // handler twice per change.
            if (reboot == false)
            {
                _menuFlyout.OpeViewSettingFlyout.MenuPanel.CheckChanged += new RoutedEventHandler(MenuPanel_CheckChanged);
                _menuFlyout.OpeViewSettingFlyout.OperationPanel.CheckChanged += new RoutedEventHandler(OperationPanel_CheckChanged);
                _menuFlyout.OpeViewSettingFlyout.CameraTimeDate.CheckChanged += new RoutedEventHandler(CameraTimeDate_CheckChanged);
                _menuFlyout.OpeViewSettingFlyout.SoundCollectionPosition.CheckChanged += new RoutedEventHandler(SoundCollectionPosition_CheckChanged);
                _menuFlyout.OpeViewSettingFlyout.DisplayCroppingFrame.CheckChanged += new RoutedEventHandler(DisplayCroppingFrame_CheckChanged);
                _menuFlyout.OpeViewSettingFlyout.DisplayFaceFrame.CheckChanged += new RoutedEventHandler(DisplayFaceFrame_CheckChanged);
                _menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.CheckChanged += new RoutedEventHandler(DisplayFrameBeforeAfter_CheckChanged);
                _menuFlyout.OpeViewSettingFlyout.DisplayFrameAfter.CheckChanged += new RoutedEventHandler(DisplayFrameAfter_CheckChanged);
                _menuFlyout.OpeViewSettingFlyout.DisplayTrajectory.CheckChanged += new RoutedEventHandler(DisplayTrajectory_CheckChanged);
                _menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.CheckChanged += new RoutedEventHandler(DisplayMorFrame_CheckChanged);
            }
        }

        /// <summary>
        /// メニューパネル表示チェンジ処理
        /// </summary>
        /// <param name="sender"></param>
        public void MenuPanel_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;

            // Returns when the switch already matches the stored setting, so no log entry or
            // display call is made for a state already in effect.
            if (switchButton.IsChecked == RegistryAssistant.Instance.OpeData.MainFormPanelVisible)
            {
                return;
            }
            try
            {
                if (switchButton.IsChecked)
                {
                    // The log entry is written inside the try before the display call, so a
                    // failing log write also skips the display change and is logged as an error.
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_POS_MENU_PANEL_MAXIMIZE", false, false, false, _operationContent._commonData);
                }
                else
                {
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_POS_MENU_PANEL_MINIMIZE", false, false, false, _operationContent._commonData);
                }
                _displayControl.MainFormPanelVisible(switchButton.IsChecked);
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }
        /// <summary>
        /// 操作パネル表示チェンジ処理
        /// </summary>
        /// <param name="sender"></param>
        public void OperationPanel_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;
            // Same early return as the menu panel handler, compared against
            // MainFormOperationPanelVisible.
            if (switchButton.IsChecked == RegistryAssistant.Instance.OpeData.MainFormOperationPanelVisible)
            {
                return;
            }
            try
            {
                if (switchButton.IsChecked)
                {
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_POS_CONTROL_PANEL_MAXIMIZE", false, false, false, _operationContent._commonData);
                }
                else
                {
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_POS_CONTROL_PANEL_MINIMIZE", false, false, false, _operationContent._commonData);
                }
                _displayControl.MainFormOperationPanelVisible(switchButton.IsChecked);
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }
        /// <summary>
        /// カメラ日時表示チェンジ処理
        /// </summary>
        /// <param name="sender"></param>
        public void CameraTimeDate_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;

            if (switchButton.IsChecked == RegistryAssistant.Instance.OpeData.InformationBar)
            {
                return;
            }
            // Here the log entry is written outside the try, so an exception from it reaches the
            // event's caller instead of the error log.
            if (switchButton.IsChecked)
            {
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_DISP_INFORMATION_ON", false, false, false, _operationContent._commonData);
            }
            else
            {
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_DISP_INFORMATION_OFF", false, false, false, _operationContent._commonData);
            }

            try
            {
                _displayControl.CameraSelectDisplayMode(switchButton.IsChecked);
                // PosControl is optional; its information bar follows the switch only when it
                // exists, after the display mode change.
                if (_operationContent.PosControl != null)
                {
                    _operationContent.PosControl.SetImageInformationBar(switchButton.IsChecked);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }

        /// <summary>
        /// 集音位置表示チェンジ処理
        /// </summary>
        /// <param name="sender"></param>
        public void SoundCollectionPosition_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;

            // No operation log is written for this switch; after the comparison only the display
            // call follows.
            if (switchButton.IsChecked == RegistryAssistant.Instance.OpeData.ExtractionAudioIconMode)
            {
                return;
            }

            try
            {
                _displayControl.ExtractionAudioIconMode(switchButton.IsChecked);
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }
        /// <summary>
        /// 切り出し枠表示チェンジ処理
        /// </summary>
        /// <param name="sender"></param>
        public void DisplayCroppingFrame_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;

            // Same pattern as the sound collection switch, compared against
            // CroppingRectDisplayMode, with no log entry.
            if (switchButton.IsChecked == RegistryAssistant.Instance.OpeData.CroppingRectDisplayMode)
            {
                return;
            }

            try
            {
                _displayControl.CroppingRectDisplayMode(switchButton.IsChecked);
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }
        /// <summary>
        /// 顔枠表示チェンジ処理
        /// </summary>
        /// <param name="sender"></param>
        public void DisplayFaceFrame_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;
            // OpeFaceFrameDisplay is numeric: 0 counts as off and any other value as on when
            // compared with the switch.
            if (switchButton.IsChecked == (RegistryAssistant.Instance.OpeData.OpeFaceFrameDisplay == 0 ? false : true))
            {
                return;
            }

            try
            {
                if (switchButton.IsChecked)
                {
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_FACE_FRAME", false, false, false, _operationContent._commonData);
                }
                else
                {
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_FACE_NOT_FRAME", false, false, false, _operationContent._commonData);
                }
                _displayControl.OpeFaceFrameDisplay(switchButton.IsChecked);
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }

        /// <summary>
        /// フレーム順ボタンテキスト
        /// </summary>
        /// <param name="sender"></param>
        public void DisplayFrameBeforeAfter_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;

            // Unlike the other handlers, this one stores OpeFrameDisplay itself. Checking sets 1
            // unless it is already 1. Unchecking skips both the check and the store and still
            // forwards false.
            if (switchButton.IsChecked)
            {
                // 表示順が同じなら何もしない
                if (RegistryAssistant.Instance.OpeData.OpeFrameDisplay == 1)
                {
                    return;
                }

                RegistryAssistant.Instance.OpeData.OpeFrameDisplay = 1;
            }

            try
            {
                _displayControl.DisplayFrameBeforeAfter_CheckChanged(switchButton.IsChecked);
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }

        /// <summary>
        /// フレーム逆ボタンテキスト
        /// </summary>
        /// <param name="sender"></param>
        public void DisplayFrameAfter_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;

            // Mirror of the forward-order handler with value 2; e.g. with OpeFrameDisplay 1,
            // checking stores 2 and forwards true, and a second check returns at once.
            if (switchButton.IsChecked)
            {
                // 表示順が同じなら何もしない
                if (RegistryAssistant.Instance.OpeData.OpeFrameDisplay == 2)
                {
                    return;
                }

                RegistryAssistant.Instance.OpeData.OpeFrameDisplay = 2;
            }

            try
            {
                _displayControl.DisplayFrameAfter_CheckChanged(switchButton.IsChecked);
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }

        /// <summary>
        /// 軌跡表示チェンジ処理
        /// </summary>
        /// <param name="sender"></param>
        public void DisplayTrajectory_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;

            // Same 0-is-off rule as the face frame, applied to OpeTraceDisplay.
            if (switchButton.IsChecked == (RegistryAssistant.Instance.OpeData.OpeTraceDisplay == 0 ? false : true))
            {
                return;
            }
            try
            {
                if (switchButton.IsChecked)
                {
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_AVMD_TRACE", false, false, false, _operationContent._commonData);
                }
                else
                {
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_AVMD_NOT_TRACE", false, false, false, _operationContent._commonData);
                }
                _displayControl.OpeTraceDisplay(switchButton.IsChecked);
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }

        /// <summary>
        /// MOR枠表示チェンジ処理
        /// </summary>
        /// <param name="sender"></param>
        public void DisplayMorFrame_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton switchButton = sender as SwitchButton;

            // No comparison with a stored setting and no log entry: every change is forwarded to
            // MORControl.
            try
            {
                _morControl.mnuPCMOR_CheckedChanged(switchButton.IsChecked);
            }
            catch (Exception ex)
            {
                APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + ex);
            }
        }
        #endregion

        #region 顔枠チェンジイベント処理
        /// <summary>
        /// 顔枠CheckChangedイベント処理停止
        /// </summary>
        public void DisplayFaceFrame_CheckChanged_Disable()
        {
            // Removes the handler attached in Init, since delegates for the same target and method
            // compare equal; while removed, changes to this switch reach no handler here.
            _menuFlyout.OpeViewSettingFlyout.DisplayFaceFrame.CheckChanged -= this.DisplayFaceFrame_CheckChanged;
        }
        /// <summary>
        /// 顔枠CheckChangedイベント処理開始
        /// </summary>
        public void DisplayFaceFrame_CheckChanged_Enable()
        {
            // Each call adds one subscription; calling it without a preceding Disable makes the
            // handler run twice per change.
            _menuFlyout.OpeViewSettingFlyout.DisplayFaceFrame.CheckChanged += new RoutedEventHandler(DisplayFaceFrame_CheckChanged);
        }
        #endregion
    }
}
