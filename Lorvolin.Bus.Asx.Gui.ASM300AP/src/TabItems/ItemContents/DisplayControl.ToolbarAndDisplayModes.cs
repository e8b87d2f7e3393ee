/*
 * Handles the two toolbar cropping buttons, re-applies saved operation settings to menus and the
 * live-video service, and provides one setter per display setting. It also stops playback and maps
 * screen-count codes to an AreaModeType. The setters share their state through
 * RegistryAssistant.Instance.OpeData, the _G operation data and the MasterWindow menu flyout. Each
 * setter writes the registry first, then _G where it has a copy, then sends a notice through
 * WcfCtlCall. SetSystemMenu reads each stored value and passes it back to its setter, so every
 * restore writes the same value again and re-sends the notices. The frame and trace items are the
 * exception: SetSystemMenu only sets their IsChecked flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// 表示制御の処理を行うクラス。
    /// </summary>
    public partial class DisplayControl : WcfCall
    {
        #region ツールバー操作イベント
        /// <summary>
        /// ツールバー　クロッピング5イベントを行う画面です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        private void ToolbarCropping05_Button_Click(object sender, RoutedEventArgs e)
        {
            // The click is ignored when the view is already one division with five-way cropping,
            // so the same layout is not rebuilt.
            if(_owner._commonData._areaMode.Equals(AreaModeType.OneDiv)
                && _owner._commonData._croppingMode.Equals(CroppingComponent.CroppingType.Five))
            {
                // Returning here skips the wait cursor too, so a repeated click on the active mode
                // changes nothing on screen.
                return;
            }
            // The wait cursor is reset with no try/finally, so an exception in the handler leaves
            // it showing.
            _owner.Cursor = Cursors.Wait;
            // _DisplayMode must be set before tbrCroppingArea_Click, because that handler is
            // expected to read it to choose the layout.
            this._DisplayMode = STROKES_SWITCH_FIVE_CROPPING_TAGNO;
            // The cropping area handler is called directly, with a null sender and null args, so
            // it receives no event source from this path.
            _owner.commonControl.tbrCroppingArea_Click(null, null);
            // The arrow is restored after tbrCroppingArea_Click returns, so the wait cursor covers
            // only the time spent inside that call.
            _owner.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// ツールバー　クロッピング1イベントを行う画面です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        private void ToolbarCropping01_Button_Click(object sender, RoutedEventArgs e)
        {
            // Same guard as the five-way button, for one division with single cropping.
            if(_owner._commonData._areaMode.Equals(AreaModeType.OneDiv)
                && _owner._commonData._croppingMode.Equals(CroppingComponent.CroppingType.One))
            {
                // This guard checks only for CroppingType.One, so a switch from five-way to
                // one-way cropping still goes ahead.
                return;
            }
            _owner.Cursor = Cursors.Wait;
            // Tag 27 is the one-way cropping tag, and the five-way handler uses 26. The two
            // handlers are otherwise identical.
            this._DisplayMode = STROKES_SWITCH_ONE_CROPPING_TAGNO;
            _owner.commonControl.tbrCroppingArea_Click(null, null);
            _owner.Cursor = Cursors.Arrow;
        }
        #endregion

        #region public 関数
        #region フォーマット間ＩＦ関数
        /// <summary>
        /// 表示状態を反映する。
        /// システムメニューで設定した情報を反映する。
        /// </summary>
        private void SetSystemMenu()
        {
            // The debug log line is written for every lineup, before the lineup check.
            APLog.Print("DisplayControl", APLog.LogLevel.Debug, "SetSystemMenu()");
            // Settings are only re-applied for the 300 lineup; for any other lineup this method
            // only writes the log line.
            if ((int)ConstantManager.Lineup == 300)
            {
                //ライブメニュー非表示指定を取得する。
                bool blLiveMenuVisible = Assistants.RegistryAssistant.Instance.OpeData.LiveFormMenuPanelVisible;
                // The main window is cast once here for the live menu branches. The frame and
                // trace blocks below cast it again at each use. A TabId outside 0 to 4 skips the
                // panel step but still applies every setting after this chain.
                var masterWindow = (MasterWindow)System.Windows.Application.Current.MainWindow;
                //タブバー
                if (_owner.TabId == 0)
                {
                    //メインフォームを表示する
                    MainFormPanelVisible(Assistants.RegistryAssistant.Instance.OpeData.MainFormPanelVisible);

                    //メインフォーム操作パネルを表示する
                    MainFormOperationPanelVisible(Assistants.RegistryAssistant.Instance.OpeData.MainFormOperationPanelVisible);
                }
                else if (_owner.TabId == 1)
                {
                    //ライブメニュー１を表示する
                    masterWindow.LiveMenuControl.SetMenuPanelState1();
                    // Each live tab pairs its own SetMenuPanelState call with its own registry
                    // data and tab item. All four tabs share the single blLiveMenuVisible flag
                    // read above.
                    masterWindow.LiveMenuControl.menuHideIndication(RegistryAssistant.Instance.Live1Data, 
                        masterWindow.Live1TabItem, blLiveMenuVisible);
                }
                else if (_owner.TabId == 2)
                {
                    //ライブメニュー２を表示する
                    masterWindow.LiveMenuControl.SetMenuPanelState2();
                    // Tab 2 follows the same pattern as tab 1, with Live2Data and Live2TabItem.
                    masterWindow.LiveMenuControl.menuHideIndication(RegistryAssistant.Instance.Live2Data, 
                        masterWindow.Live2TabItem, blLiveMenuVisible);
                }
                else if (_owner.TabId == 3)
                {
                    //ライブメニュー３を表示する
                    masterWindow.LiveMenuControl.SetMenuPanelState3();
                    // Tab 3 follows the same pattern, with Live3Data and Live3TabItem.
                    masterWindow.LiveMenuControl.menuHideIndication(RegistryAssistant.Instance.Live3Data, 
                        masterWindow.Live3TabItem, blLiveMenuVisible);
                }
                else if (_owner.TabId == 4)
                {
                    //ライブメニュー４を表示する
                    masterWindow.LiveMenuControl.SetMenuPanelState4();
                    // A new live tab needs its own branch here, with its own SetMenuPanelState
                    // call, registry data and tab item. Without one, it falls through with no
                    // panel update.
                    masterWindow.LiveMenuControl.menuHideIndication(RegistryAssistant.Instance.Live4Data, 
                        masterWindow.Live4TabItem, blLiveMenuVisible);
                }

                //動画カメラ情報を表示する
                CameraSelectDisplayMode(Assistants.RegistryAssistant.Instance.OpeData.InformationBar);

                //切り出し時の音声アイコンの常時表示を行う
                ExtractionAudioIconMode(Assistants.RegistryAssistant.Instance.OpeData.ExtractionAudioIconMode);

                //切り出し範囲表示を行う
                CroppingRectDisplayMode(Assistants.RegistryAssistant.Instance.OpeData.CroppingRectDisplayMode);

                //顔枠表示を行う
                OpeFaceFrameDisplay(Assistants.RegistryAssistant.Instance.OpeData.OpeFaceFrameDisplay == 0 ? false : true);

                //フレーム表示タイプ チェック状態変更
                if (Assistants.RegistryAssistant.Instance.OpeData.OpeFrameDisplay == 1)
                {
                    ((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.IsChecked = true;
                    ((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameAfter.IsChecked = false;
                }
                else if (Assistants.RegistryAssistant.Instance.OpeData.OpeFrameDisplay == 2)
                {
                    ((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.IsChecked = false;
                    ((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameAfter.IsChecked = true;
                }
                else
                {
                    ((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.IsChecked = false;
                    ((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameAfter.IsChecked = false;
                }

                //動体軌跡表示を行う
                if (Assistants.RegistryAssistant.Instance.OpeData.OpeTraceDisplay == 1)
                {
                    ((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayTrajectory.IsChecked = true;
                }
                else
                {
                    ((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayTrajectory.IsChecked = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// メインフォームパネルの表示状態を変更する。
        /// </summary>
        public void MainFormPanelVisible(Boolean isOpen)
        {
            // The log line is written before the registry is changed, so it also appears when the
            // value is unchanged.
            APLog.Print("DisplayControl", APLog.LogLevel.Debug, "MainFormPanelVisible()");
            //設定状態をレジストリに保存する。
            Assistants.RegistryAssistant.Instance.OpeData.MainFormPanelVisible = isOpen;
            // The value is written to the registry before the panel menu is rebuilt, so the
            // rebuild can read the new state.
            _owner.userLevelResourceControl.ControlPanelDisplayMenu();
            // Unlike MainFormOperationPanelVisible, this method also raises
            // SendFlgDownloadNtyEvent with the same flag. The event is raised after the menu
            // rebuild.
            _owner.SendFlgDownloadNtyEvent(isOpen);
        }

        /// <summary>
        /// メインフォーム操作パネルの表示メソッド
        /// </summary>
        /// <param name="isOpen">表示か非表示か</param>
        public void MainFormOperationPanelVisible(Boolean isOpen)
        {
            // パネル表示状態変更
            APLog.Print("DisplayControl", APLog.LogLevel.Debug, "MainFormOperationPanelVisible()");

            //設定状態をレジストリに保存する。
            Assistants.RegistryAssistant.Instance.OpeData.MainFormOperationPanelVisible = isOpen;
            // Only the registry and the operation panel are updated here. No event or service
            // notice is sent for this setting.
            _owner.userLevelResourceControl.ControlPanelDisplayOperation();
        }
        
        /// <summary>
        /// 動画カメラ情報表示のモードを設定します
        /// </summary>
        /// <param name="sw">表示モード（表示:true 非表示:false）</param>
        public void CameraSelectDisplayMode(Boolean sw)
        {
            // When called from SetSystemMenu, sw is the value just read from
            // OpeData.InformationBar. The registry write then stores the same value, and only _G
            // and the notice carry the change.
            APLog.Print("DisplayControl", APLog.LogLevel.Debug, 
                "CameraSelectDisplayMode()");

            //設定状態をレジストリに保存する。
            Assistants.RegistryAssistant.Instance.OpeData.InformationBar = sw;
            // The setting is kept in three places, the registry, _G and the WCF notice, and all
            // must agree.
            _G._cameraTimeDateIsChecked = sw;
            // _G is set before this call, so _G already holds the new flag when the
            // CamDateChangeNty notice is sent.
            WcfCtlCall(new Action<bool>(LiveIP_Assist.WcfCtl.CamDateChangeNty), sw);
        }

        /// <summary>
        /// 切り出し時の音声アイコンの常時表示を行うメソッドです。
        /// </summary>
        /// <param name="sw">常時か否か</param>
        public void ExtractionAudioIconMode(Boolean sw)
        {
            // The setting is logged before the value is stored or any notice is sent.
            APLog.Print("DisplayControl", APLog.LogLevel.Debug,
                "ExtractionAudioIconMode()");
            // One chained assignment stores the value in both _G and the registry.
            _G._exAudioIconAlwaysDispleayMode = Assistants.RegistryAssistant.Instance.OpeData.ExtractionAudioIconMode = sw;

            // When on, one AlwaysDisplay notice is sent. When off, one or two TemporaryOff notices
            // are sent, depending on the mic setting grid.
            if (sw)
            {
                // The AlwaysDisplay notice carries the string "1".
                WcfCtlCall(new Action<SvExtractionAudioNtyData.AudioType, string>(LiveIP_Assist.WcfCtl.ExtractionAudioNty),
                    SvExtractionAudioNtyData.AudioType.AlwaysDisplay, "1");
            }
            else
            {
                // Turning the setting off always sends code 3. When the mic setting grid is
                // hidden, code 0 is also sent after it.
                WcfCtlCall(new Action<SvExtractionAudioNtyData.AudioType, string>(LiveIP_Assist.WcfCtl.ExtractionAudioNty),
                    SvExtractionAudioNtyData.AudioType.TemporaryOff, "3");
                // For example, with the mic grid visible only the "3" notice is sent. With the
                // grid hidden, "3" is sent and then "0", in that order.
                if (_owner.MicSettingGrid.IsVisible == false)
                {
                    // This second notice uses the same TemporaryOff type as the first, and only
                    // its string argument differs.
                    WcfCtlCall(new Action<SvExtractionAudioNtyData.AudioType, string>(LiveIP_Assist.WcfCtl.ExtractionAudioNty),
                        SvExtractionAudioNtyData.AudioType.TemporaryOff, "0");
                }
            }
        }

        /// <summary>
        /// 切り出し範囲表示を行うメソッドです。
        /// </summary>
        /// <param name="sw">行うか否か</param>
        public void CroppingRectDisplayMode(Boolean sw)
        {
            // The setting is logged before the registry write.
            APLog.Print("DisplayControl", APLog.LogLevel.Debug,
                "CroppingRectDisplayMode()");
            // Unlike the audio icon setting, no copy is kept in _G. The registry and the service
            // notice are the only records of this setting.
            Assistants.RegistryAssistant.Instance.OpeData.CroppingRectDisplayMode = sw;
            // Both branches send a Display notice, and only the string argument differs with sw.
            if (sw)
            {
                // "1" is sent when the cropping rectangle display is turned on.
                WcfCtlCall(new Action<SvCroppingNtyData.CroppingAreaType, string>(LiveIP_Assist.WcfCtl.CroppingNty),
                    SvCroppingNtyData.CroppingAreaType.Display, "1");
            }
            else
            {
                // "0" is sent when it is turned off. The type stays CroppingAreaType.Display.
                WcfCtlCall(new Action<SvCroppingNtyData.CroppingAreaType, string>(LiveIP_Assist.WcfCtl.CroppingNty),
                    SvCroppingNtyData.CroppingAreaType.Display, "0");
            }
        }

        /// <summary>
        /// 顔枠表示を行うメソッドです。
        /// </summary>
        /// <param name="sw">実施有無</param>
        public void OpeFaceFrameDisplay(Boolean sw)
        {
            // 顔枠表示状態変更
            APLog.Print("DisplayControl", APLog.LogLevel.Debug,
                "OpeFaceFrameDisplay()");

            // The registry holds this setting as an int, so true is stored as 1 and false as 0.
            // SetSystemMenu turns it back into a bool by comparing it with 0.
            Assistants.RegistryAssistant.Instance.OpeData.OpeFaceFrameDisplay = sw ? 1 : 0;
            // FaceFrameValid stores the flag as 1 or 0 to match what the registry stores.
            FaceFrameValid = sw ? 1 : 0;
            // The notice sends FaceFrameValid, not sw, so the service receives the same 1 or 0
            // that the property and the registry hold.
            WcfCtlCall(new Action<int>(LiveIP_Assist.WcfCtl.FaceflameCheckNty), FaceFrameValid);
        }

        /// <summary>
        /// フレーム表示（変化前後）のチェック状態変更メソッドです。
        /// </summary>
        /// <param name="sw">フレーム表示状態</param>
        public void DisplayFrameBeforeAfter_CheckChanged(Boolean sw)
        {
            // This method and DisplayFrameAfter_CheckChanged share OpeFrameDisplay. SetSystemMenu
            // maps 1 to a check on DisplayFrameBeforeAfter, 2 to a check on DisplayFrameAfter, and
            // any other value to neither item checked.
            try
            {
                // While _G._firstAvmdFrame is set, check changes are ignored, so setting IsChecked
                // during the initial restore does not write back or notify.
                if (!_G._firstAvmdFrame)
                {
                    // sw true always takes this branch, even when the stored value is already 1.
                    // The notice and the operation log are then sent again.
                    if (sw == true)
                    {
                        // The chained assignment sets _G._avmdFrameValid first and then the
                        // registry, so both hold 1.
                        RegistryAssistant.Instance.OpeData.OpeFrameDisplay = _G._avmdFrameValid = 1;
                        // The notice sends the _G value that was just set, so the service receives
                        // 1.
                        WcfCtlCall(new Action<SvAvmdCheckNtyData.AvmdType, int>(LiveIP_Assist.WcfCtl.AvmdCheckNty), 
                            SvAvmdCheckNtyData.AvmdType.AvmdFrameDisplay, _G._avmdFrameValid);
                        // The operation log is written after the notice. If the notice throws, the
                        // catch below skips this log line and the uncheck of the other item.
                        CommonControlEvent.OperationLogWriterLap("OPE_LOG_AVMD_FRAME",
                            false, false, false, _G);
                        ((MasterWindow)System.Windows.Application.Current.MainWindow).
                            menuFlyout.OpeViewSettingFlyout.DisplayFrameAfter.IsChecked = false;
                    }
                    else if ((((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.
                        OpeViewSettingFlyout.DisplayFrameAfter.IsChecked == false && 
                        RegistryAssistant.Instance.OpeData.OpeFrameDisplay != 0))
                    {

                        // For example, with a stored value of 1 and DisplayFrameAfter unchecked,
                        // the value becomes 0 and is sent. If DisplayFrameAfter is checked, this
                        // branch is skipped and the value stays as that item set it.
                        RegistryAssistant.Instance.OpeData.OpeFrameDisplay = _G._avmdFrameValid = 0;
                        // The notice sends 0 to the service with the same AvmdFrameDisplay type
                        // used to turn the display on.
                        WcfCtlCall(new Action<SvAvmdCheckNtyData.AvmdType, int>(LiveIP_Assist.WcfCtl.AvmdCheckNty),
                            SvAvmdCheckNtyData.AvmdType.AvmdFrameDisplay, _G._avmdFrameValid);
                        // A separate log key is written when the frame display is turned off.
                        CommonControlEvent.OperationLogWriterLap("OPE_LOG_AVMD_NOT_FRAME",
                            false, false, false, _G);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at Debug level and swallowed. The registry and _G may
                // already hold the new value even if the notice failed.
                APLog.Print("ERROR", APLog.LogLevel.Debug,
                    "WCFサービスでエラー発生。" + ex);
            }
        }

        /// <summary>
        /// フレーム表示（変化後）のチェック状態変更メソッドです。
        /// </summary>
        /// <param name="sw">フレーム表示状態</param>
        public void DisplayFrameAfter_CheckChanged(Boolean sw)
        {
            // This method mirrors DisplayFrameBeforeAfter_CheckChanged with the value 2 in place
            // of 1 and the roles of the two items swapped.
            try
            {
                // The same _G._firstAvmdFrame guard is used here, so both frame items are ignored
                // together during the restore.
                if (!_G._firstAvmdFrame)
                {
                    // This debug line is written only when the guard lets the change through.
                    APLog.Print("MainForm", APLog.LogLevel.Debug,
                        "mnuAvmdFrame2_CheckedChanged");
                    // sw true always writes 2 and notifies, whatever value was stored before.
                    if (sw == true)
                    {
                        // Value 2 is the one SetSystemMenu maps to a check on DisplayFrameAfter.
                        RegistryAssistant.Instance.OpeData.OpeFrameDisplay = _G._avmdFrameValid = 2;
                        // The notice sends 2 with the AvmdFrameDisplay type.
                        WcfCtlCall(new Action<SvAvmdCheckNtyData.AvmdType, int>(LiveIP_Assist.WcfCtl.AvmdCheckNty),
                            SvAvmdCheckNtyData.AvmdType.AvmdFrameDisplay, _G._avmdFrameValid);
                        // The operation log key differs from the before/after item's key, so the
                        // log shows which item was chosen.
                        CommonControlEvent.OperationLogWriterLap("OPE_LOG_AVMD_FRAME2",
                            false, false, false, _G);
                        ((MasterWindow)System.Windows.Application.Current.MainWindow).
                            menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.IsChecked = false;
                    }
                    else if ((((MasterWindow)System.Windows.Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.IsChecked == false
                        && RegistryAssistant.Instance.OpeData.OpeFrameDisplay != 0))
                    {
                        // For example, with a stored value of 2 and DisplayFrameBeforeAfter
                        // unchecked, the value becomes 0. A stored value of 0 skips this branch,
                        // so no repeated notice is sent.
                        RegistryAssistant.Instance.OpeData.OpeFrameDisplay = _G._avmdFrameValid = 0;
                        // The notice sends 0, which turns the frame display off in the service.
                        WcfCtlCall(new Action<SvAvmdCheckNtyData.AvmdType, int>(LiveIP_Assist.WcfCtl.AvmdCheckNty),
                            SvAvmdCheckNtyData.AvmdType.AvmdFrameDisplay, _G._avmdFrameValid);
                        // This is the same log key that the other frame item writes when it clears
                        // the value.
                        CommonControlEvent.OperationLogWriterLap("OPE_LOG_AVMD_NOT_FRAME",
                            false, false, false, _G);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other handlers, the error is printed at Debug level under the "ERROR"
                // tag and is not rethrown.
                APLog.Print("ERROR", APLog.LogLevel.Debug,
                    "WCFサービスでエラー発生。" + ex);
            }
        }

        /// <summary>
        /// 軌跡線表示のチェック状態変更メソッドです。
        /// </summary>
        /// <param name="sw">軌跡線表示状態</param>
        public void OpeTraceDisplay(Boolean sw)
        {
            // Unlike the frame items, this method has no second menu item to keep exclusive, so it
            // changes only its own value.
            try
            {
                // This uses the same first-restore guard, here _G._firstAvmdTraceLine.
                if (!_G._firstAvmdTraceLine)
                {
                    // The debug line is written only when the guard lets the change through.
                    APLog.Print("MainForm", APLog.LogLevel.Debug,
                        "mnuAvmdTraceLine_CheckedChanged");
                    // For example, sw false stores 0 in both _G._traceLineValid and the registry.
                    // sw true stores 1.
                    RegistryAssistant.Instance.OpeData.OpeTraceDisplay = 
                        _G._traceLineValid = (sw == true ? 1 : 0);
                    // The notice uses the AvmdTraceDisplay type, so it does not change the frame
                    // display setting sent by the other methods.
                    WcfCtlCall(new Action<SvAvmdCheckNtyData.AvmdType, int>(LiveIP_Assist.WcfCtl.AvmdCheckNty),
                        SvAvmdCheckNtyData.AvmdType.AvmdTraceDisplay,
                        _G._traceLineValid);
                }
            }
            catch (Exception ex)
            {
                // Errors from the notice are printed at Debug level and swallowed. The registry
                // and _G may already hold the new value.
                APLog.Print("ERROR", APLog.LogLevel.Debug,
                    "WCFサービスでエラー発生。" + ex);
            }
        }
        
        /// <summary>
        /// 表示停止メソッド。
        /// </summary>
        public void StopPlay()
        {
            // PTZ presets are cleared and the play state is set to Non before the display change
            // request is sent.
            LiveIP_Assist.WcfCtl.FisheyeCtlNty(
                SvFisheyeCtlNtyData.FisheyeCtlDataType.ClearAllPtzPreset, 0, 0);
            // The play state is set between the two service calls. If the first call throws,
            // PlayState is left unchanged.
            _G.PlayState = PlayStateType.Non;// 再生インタフェース「再生状態停止中」設定
            // These calls go to WcfCtl directly, not through WcfCtlCall, and there is no try/catch
            // here, so any exception reaches the caller.
            LiveIP_Assist.WcfCtl.HddCommandNty(
                SvHddCommandNtyData.CommandType.DisplayChangeReq, IntPtr.Zero);
        }
        #endregion

        #region 画面タイプ座標変換関数
        /// <summary>
        /// 画面タイプ座標変換関数（座標情報をタイプに変換する）
        /// </summary>
        public AreaModeType ScreenCntToAreaMode(int screenCnt)
        {
            // Any screen count not listed falls back to one division.
            var areaMode = AreaModeType.OneDiv;
            // For example, 402 gives FourDivCrossII. A count of 3, 0 or any negative number
            // matches no case and returns the OneDiv default.
            switch (screenCnt)
            {
                // Case 1 returns the same value as the default.
                case 1:
                    areaMode = AreaModeType.OneDiv;
                    break;
                case 201:
                    areaMode = AreaModeType.TwoDiv;
                    break;
                case 202:
                    areaMode = AreaModeType.TwoDivAspect;
                    break;
                case 4:
                    areaMode = AreaModeType.FourDiv;
                    break;
                case 401:
                    areaMode = AreaModeType.FourDivCrossI;
                    break;
                case 402:
                    areaMode = AreaModeType.FourDivCrossII;
                    break;
                case 403:
                    areaMode = AreaModeType.FourDivCrossIII;
                    break;
                case 404:
                    areaMode = AreaModeType.FourDivCrossIV;
                    break;
                case 405:
                    areaMode = AreaModeType.FourDivAspect;
                    break;
                case 5:
                    areaMode = AreaModeType.FiveDiv;
                    break;
                case 6:
                    areaMode = AreaModeType.SixDiv;
                    break;
                case 601:
                // Both 601 and 603 map to the same layout.
                case 603:
                    areaMode = AreaModeType.SpecificCrossIOne;
                    break;
                case 602:
                    areaMode = AreaModeType.Six_Left1Upper3_Right3Lower1;
                    break;
                case 9:
                    areaMode = AreaModeType.NineDiv;
                    break;
                // In 999, 301 and similar codes the leading digit groups variants of a base count.
                // For example 401 to 405 are four-division variants.
                case 999:
                    areaMode = AreaModeType.NineDivCenterPanoramic;
                    break;
                case 16:
                    areaMode = AreaModeType.SixteenDiv;
                    break;
                case 25:
                    areaMode = AreaModeType.TwentyFiveDiv;
                    break;
                case 36:
                    areaMode = AreaModeType.ThirtySixDiv;
                    break;
                case 49:
                    areaMode = AreaModeType.FortyNineDiv;
                    break;
                case 64:
                    areaMode = AreaModeType.SixtyFourDiv;
                    break;
                case 301:
                    areaMode = AreaModeType.Panoramic;
                    break;
                case 302:
                    areaMode = AreaModeType.PanoramicPlus4Div;
                    break;
                case 303:
                    areaMode = AreaModeType.FullView4Div;
                    break;
                case 7:
                    areaMode = AreaModeType.Panoramic6Div;
                    break;
                case 701:
                    areaMode = AreaModeType.Panoramic6DivAspect;
                    break;
                case 10:
                    areaMode = AreaModeType.Panoramic9Div;
                    break;
                case 13:
                    areaMode = AreaModeType.Panoramic12Div;
                    break;
            }
            // Each input returns one AreaModeType, and no input throws.
            return areaMode;
        }
        #endregion
    }
}
