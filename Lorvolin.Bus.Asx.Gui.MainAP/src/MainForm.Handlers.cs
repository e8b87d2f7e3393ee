/*
 * Event handlers for the main window's View menu, external tool menu, toolbar, collapsible panel
 * bars, camera setup page, alarm log list and reset timer. Most handlers write an operation log
 * entry through OperationLogWriterLap and then post a command to the live image processes through
 * allIP_SendMessage or allIP_SendMessageString, so the shared state lives in MainForm fields such
 * as _areaMode, _selectArea, _avmdFrameValid and _JudgeImage. Child forms (full screen, map,
 * search, report, alarm report, face matching) are created on demand, wired to MainForm callbacks
 * and shown owned by this form. Flags such as _flgFullScreenForm, _flgMapForm and _flgSearchForm,
 * or a null or disposed check on the field, keep each child form to a single instance. Camera
 * setup commands all go through SendCameraSetup, which asks the live processes whether the
 * selected area has an image and does nothing while cropping is active.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メインフォームのメニュー・ツールバー・パネルのイベントハンドラ（Designer が結び付けるもの）
    /// </summary>
    public partial class MainForm : Form
    {
        #region メニュー: 表示

        /// <summary>
        /// 全画面表示: 現在の画面構成を全画面フォームに移す（シーケンスと同じ全画面フォームを、
        /// シーケンスなしで開く）
        /// </summary>
        private void mnuFullScreen_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuFullScreen_Click()");
            // 全画面表示中は何もしない
            if (_flgFullScreenForm)
            {
                return;
            }
            try
            {
                // The guard flag is set before any other step and nothing in this method clears
                // it, so every later click returns at the check above until other code resets it.
                _flgFullScreenForm = true;
                OperationLogWriterLap("OPE_LOG_DISP_FULL_SCREEN", false, false, false);
                this.Cursor = Cursors.WaitCursor;
                // DisposeDataMode is true only while the switch runs; the finally block sets it
                // back to false whether the steps below succeed or throw.
                _cu950ControllerEventManager.DisposeDataMode = true;

                StopControlTimer();
                // The crop state is written here with WM_MAIN_P_FISHEYE_REGISTRY_WRITE, and the
                // full screen form reads it back below with WM_MAIN_P_FISHEYE_REGISTRY_READ, so
                // this write must come before that read for the full screen view to start with the
                // current crop.
                ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_WRITE);
                StopImageAreaReportEntry();
                // When the camera control panel is on page 2 or 3, the return handler is called
                // directly with null arguments to leave that page before switching.
                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                {
                    picMicReturn_MouseClick(null, null);
                }

                // 全画面フォームが同じカメラを表示するので、こちらのエリアは止める
                allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                ExpirationStop();
                ResetFrameStop();

                FullScreenForm fullScreen;
                // The full screen form is built once and kept in _fullScreenForm; later opens call
                // Restart on the same instance with the current parameters. The
                // MessageBoxOutDisplay handler is attached only at creation, so it is never
                // attached twice.
                if (_fullScreenForm == null)
                {
                    fullScreen = new FullScreenForm(false, null, 0,
                            _cu950ControllerEventManager,
                            _dispLicenceRegistMessageTime,
                            this.Text,
                            m_IP, new FullScreenForm.StopReportEntry(StopImageAreaReportEntry)
                            , new FullScreenForm.AutoFSMonitorShow(AutoFSMonitorShow)
                            , new FullScreenForm.ChangeEnhancementEnableDelegate(ChangeEnhancementEnable)
                            , new FullScreenForm.SetEnhancementExclusionAreaDelegate(SetEnhancementExclusionAreaForResolutionChange)
                            , new FullScreenForm.SetVisibilityEnhancementDelegate(SetVisibilityEnhancementForResolutionChange)
                            , new FullScreenForm.ClearVisibilityEnhancementForNWErrorDelegate(ClearVisibilityEnhancementForNWError)
                            , new FullScreenForm.ExDeviceLinkageDelegate(ExDeviceLinkage)
                            , _evModeValid
                            , new FullScreenForm.ExDeviceBuzzerDelegate(ExDeviceBuzzer)
                            , _lastGroupID
                            , new FullScreenForm.FaceAlarmDeleteDelegate(FaceAlarmDelete));
                    _fullScreenForm = fullScreen;
                    fullScreen.MessageBoxOutDisplay += new MessageBoxOutDisplay(this.MessageBoxOutDisplay);
                }
                else
                {
                    _fullScreenForm.InformationBar = _imageInformation;
                    _fullScreenForm.Restart(false, null, 0, _cu950ControllerEventManager, _dispLicenceRegistMessageTime,
                                            new FullScreenForm.StopReportEntry(StopImageAreaReportEntry), _evModeValid, _lastGroupID);
                    fullScreen = _fullScreenForm;
                }

                ShowFullScreenPopupMessage(fullScreen);
                // Each handler is removed before it is added, so reusing the same form across many
                // opens leaves exactly one subscription; removing a delegate that was never added
                // does nothing.
                fullScreen.AlarmImageFormDisplayCount -= new AlarmImageFormDisplayCount(this.AlarmImageFormDisplayCount);
                fullScreen.AlarmImageFormDisplayCount += new AlarmImageFormDisplayCount(this.AlarmImageFormDisplayCount);
                fullScreen.AlarmImageFormDisplayCountAdd -= new AlarmImageFormDisplayCountAdd(this.AlarmImageFormDisplayCountAdd);
                fullScreen.AlarmImageFormDisplayCountAdd += new AlarmImageFormDisplayCountAdd(this.AlarmImageFormDisplayCountAdd);
                fullScreen.AlarmImageFormClosed -= new FormClosedEventHandler(_alarmImageForm_FormClosed);
                fullScreen.AlarmImageFormClosed += new FormClosedEventHandler(_alarmImageForm_FormClosed);
                fullScreen.InformationBar = _imageInformation;
                fullScreen.FormClosedBefore -= new EventHandler(FullScreenFormClosedHandler);
                fullScreen.FormClosedBefore += new EventHandler(FullScreenFormClosedHandler);
                // As an owned form, the full screen window stays above this form and is closed
                // when this form closes.
                AddOwnedForm(fullScreen);

                // 全画面の画面コントロール設定を、現在の操作パネルと同じにする
                fullScreen.CameraSetMode = (mnuOneDisplayMode.CheckState == CheckState.Checked)
                    ? FullScreenForm.CameraSetModeType.OneArea : FullScreenForm.CameraSetModeType.SelectArea;
                fullScreen.AreaMode = _areaMode;
                fullScreen.SelectAreaNo = _selectArea;
                fullScreen.AreaImageData = _areaInfo;
                fullScreen.ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_READ);
                fullScreen.SetExtractionAudioIconMode(_exAudioIconAlwaysDispleayMode);

                // Order: show, force Normal state, then resize to the working area, then lay out
                // the areas with the final size, and only then register the form with the
                // controller event manager.
                fullScreen.Show();
                fullScreen.WindowState = FormWindowState.Normal;

                // メイン画面のあるモニタの作業領域いっぱいに広げる
                Rectangle r = Screen.FromControl(this).WorkingArea;
                // The working area excludes the taskbar; for example a 1920x1080 monitor with a 40
                // pixel taskbar at the bottom gives a window at (0,0) sized 1920x1040 on the
                // monitor that holds the main form.
                MoveWindow(fullScreen.Handle, r.Left, r.Top, r.Width, r.Height, true);
                fullScreen.ShowAreaLayout();
                _cu950ControllerEventManager.FullScreenFormObjectSetting(fullScreen);
                // The position is stored only when this form is in Normal state, so a maximized or
                // minimized position never replaces the last normal one.
                if (this.WindowState == FormWindowState.Normal)
                {
                    _mainFormLocation = this.Location;  // 直前の位置を記憶
                }
                // The main form stays disabled after this method returns, for as long as the full
                // screen form is in use.
                this.Enabled = false;
            }
            finally
            {
                _cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 監視画面（ライブ専用モニタ asm200live）を、設定された画面ごとに起動する
        /// </summary>
        private void mnuMonitoringScreen_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuMonitoringScreen_Click()");
            OperationLogWriterLap("OPE_LOG_DISP_LIVE_MONITOR", false, false, false);
            // The operation is logged before the live monitor processes are started with
            // LIVEEXE_NAME; this handler keeps no reference to them and has no single-instance
            // guard.
            MainWindowJobs.StartLiveMonitors(LIVEEXE_NAME);
        }

        /// <summary>
        /// 地図画面を表示する: 地図からのカメラ操作・POS再生を受け、アラームで地図のカメラを点滅させる
        /// </summary>
        private void mnuMapForm_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuMapForm_Click()");
            // Only one map form is allowed; _flgMapForm is set just before Show, after all wiring
            // below has succeeded.
            if (_flgMapForm)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                OperationLogWriterLap("OPE_LOG_DISP_MAP_MONITOR", false, false, false);
                MapForm map = new MapForm(_adminFlg);
                // Camera icon clicks, auxiliary operations, icon resets and POS playback requests
                // on the map are raised back to MainForm handlers.
                map.CameraIconClick += new MainApEquipmentEventHandler(MapCameraIconClickHandler);
                map.CameraIconOperateAux += new MainApEquipmentAuxEventHandler(MapCameraIconOperateAuxHandler);
                map.CameraIconOperateReset += new MainApEquipmentResetIconHandler(MapCameraIconOperateResetIconHandler);
                map.POSPlaybackClick += new MainApEquipmentEventHandler(MapPOSPlaybackClickHandler);
                map.FormClosed += new FormClosedEventHandler(MapFormClosedHandler);

                // アラーム・故障は地図でも受ける
                ErrorEventManager.Instance.ConnectAlarmEventHandler(map.AlarmEventHandler);
                ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(map.HardwareErrorEventHandler);
                ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(map.NetworkErrorEventHandler);

                // 地図カメラアイコン制御
                this.SetAlarmMapCameraIcon = new SetAlarmMapCameraIconDelegate(map.SetAlarm);
                this.ResetAlarmMapCameraIcon = new ResetAlarmMapCameraIconDelegate(map.ResetAlarm);
                this.ResetMapCameraIcon = new ResetMapCameraIconDelegate(map.ResetCameraIcon);
                this.SetMapMonitorPOSMode = new DelegateSetMapMonitorPOSMode(map.SetMapMonitorPOSMode);

                _flgMapForm = true;
                map.Show(this);
                // POS mode is applied after Show from _isPOSSearchMonitorDisplay, so the map opens
                // in the same POS state as the main window.
                map.SetMapMonitorPOSMode(_isPOSSearchMonitorDisplay);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 顔照合画面を表示する（開いていれば前に出す）
        /// </summary>
        private void mnuFaceMatching_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuFaceMatching_Click()");
            // An existing face matching form is brought to the front unless its IsClose flag is
            // set; only then is a new one shown through FM_Show.
            if (m_frmFm != null && !m_frmFm.IsClose)
            {
                m_frmFm.Activate();
                return;
            }
            OperationLogWriterLap("OPE_LOG_DISP_FACE_MATCHING", false, false, false);
            FM_Show();
        }

        /// <summary>
        /// デコーダ制御画面を表示する
        /// </summary>
        private void mnuDecoderControl_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuDecoderControl_Click()");
            DispDecoderForm(0);
        }

        /// <summary>
        /// 動体枠（前後）の表示切替
        /// </summary>
        private void mnuAvmdFrame_CheckedChanged(object sender, EventArgs e)
        {
            ChangeAvmdFrame(mnuAvmdFrame, mnuAvmdFrame2, 1, "OPE_LOG_AVMD_FRAME");
        }

        /// <summary>
        /// 動体枠（後）の表示切替
        /// </summary>
        private void mnuAvmdFrame2_CheckedChanged(object sender, EventArgs e)
        {
            ChangeAvmdFrame(mnuAvmdFrame2, mnuAvmdFrame, 2, "OPE_LOG_AVMD_FRAME2");
        }

        /// <summary>
        /// 動体枠の表示: 前後（1）と後（2）はどちらか一方、外すと表示しない（0）; ライブIPへ知らせる
        /// </summary>
        private void ChangeAvmdFrame(ToolStripMenuItem item, ToolStripMenuItem other, int frameValid, string logMessage)
        {
            // _avmdFrameValid holds 0 (no frame), 1 (mnuAvmdFrame) or 2 (mnuAvmdFrame2); the two
            // items are mutually exclusive. Example: with 1 active, checking item 2 sets the value
            // to 2, then unchecks item 1; the nested handler for item 1 sees Checked false and
            // value 2, not 1, and returns, so only this call logs and sends 2.
            if (item.Checked)
            {
                _avmdFrameValid = frameValid;
                if (other.Checked)
                {
                    // 他方のチェックを外す（その通知は送らない）
                    bool first = _firstAvmdFrame;
                    _firstAvmdFrame = true;
                    other.Checked = false;
                    _firstAvmdFrame = first;
                }
            }
            else if (_avmdFrameValid == frameValid)
            {
                _avmdFrameValid = 0;
                logMessage = "OPE_LOG_AVMD_NOT_FRAME";
            }
            else
            {
                return;
            }
            // While _firstAvmdFrame is true the value is updated but neither logged nor posted to
            // the live processes.
            if (!_firstAvmdFrame)
            {
                OperationLogWriterLap(logMessage, false, false, false);
                allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, _avmdFrameValid, IntPtr.Zero);
            }
        }

        /// <summary>
        /// 動体軌跡の表示切替
        /// </summary>
        private void mnuAvmdTraceLine_CheckedChanged(object sender, EventArgs e)
        {
            // Same suppression rule as the motion frame: _traceLineValid always follows the check
            // state, but it is logged and sent only while _firstAvmdTraceLine is false.
            _traceLineValid = mnuAvmdTraceLine.Checked ? 1 : 0;
            if (!_firstAvmdTraceLine)
            {
                OperationLogWriterLap(mnuAvmdTraceLine.Checked ? "OPE_LOG_AVMD_TRACE" : "OPE_LOG_AVMD_NOT_TRACE", false, false, false);
                allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, _traceLineValid, IntPtr.Zero);
            }
        }

        /// <summary>
        /// 切り出し枠の表示切替（ライブIPの切り出し矩形表示、"1" 表示 "0" 非表示）
        /// </summary>
        private void mnuCroppingFrame_CheckedChanged(object sender, EventArgs e)
        {
            // There is no suppression flag here, so every change of the check state, including one
            // made from code, is sent.
            _croppingRectDisplayMode = mnuCroppingFrame.Checked;
            allIP_SendMessageString(WMP_MAIN_P_CROPPING_RECT_DISPLAY_MODE, _croppingRectDisplayMode ? "1" : "0");
        }

        /// <summary>
        /// PC-MOR（敷地入力枠）の表示切替: オンにするとき、画面数が PC-MOR の上限を超えていれば1画面にして
        /// から、ライブIPへ PC-MOR の状態を知らせる（オン中は全画面を使えない）。
        /// </summary>
        private void mnuPCMOR_CheckedChanged(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuPCMOR_CheckedChanged() Checked = " + mnuPCMOR.Checked);
            _pcMorCheckFlag = mnuPCMOR.Checked;
            if (_pcMorCheckFlag)
            {
                // Example: if PcMorMaxScreen is 4 and the current area mode shows 9 screens, the
                // one-screen switch handler runs first, so the live processes are already showing
                // one screen when the PC-MOR flag arrives.
                if (PCMORComponent.Instance.PcMorMaxScreen < AreaModeToScreenCnt(_areaMode))
                {
                    mnuStrokesSwitch_Click(mnuStrokesSwitch1, e);
                }
                allIP_SendMessageString(WMP_MAIN_P_PC_MOR_FLAG, "1");
                // Both the toolbar button and the menu item for full screen are disabled while
                // PC-MOR is on, and both are re-enabled unconditionally when it is turned off.
                tbrFullScreen.Enabled = false;
                mnuFullScreen.Enabled = false;
                OperationLogWriterLap("OPE_LOG_PC_MOR_ON", false, false, false);
            }
            else
            {
                allIP_SendMessageString(WMP_MAIN_P_PC_MOR_FLAG, "0");
                tbrFullScreen.Enabled = true;
                mnuFullScreen.Enabled = true;
                OperationLogWriterLap("OPE_LOG_PC_MOR_OFF", false, false, false);
            }
        }

        #endregion

        #region メニュー: 外部アプリケーション・子画面

        /// <summary>
        /// ファイル変換アプリケーション（049 N3rConvertTool）を起動する
        /// </summary>
        private void mnuFileConversion_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuFileConversion_Click()");
            // StartExternalApplication is given the keys for the program name, wait time and
            // arguments; the operation is logged only when it reports a successful start.
            if (MainWindowJobs.StartExternalApplication("FileConversionName", "FileConversionWaitTime", "FileConversionArguments", true))
            {
                OperationLogWriterLap("OPE_LOG_FILE_CONVERSION", false, false, false);
            }
        }

        /// <summary>
        /// ヒートマップ（044 DataVisualizer）を起動する: カメラのヒートマップ設定をファイルに書いて渡す
        /// </summary>
        private void mnuHeatmap_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuHeatmap_Click()");
            // The heat map data is written before the launch, so the tool reads the current
            // settings; it is written even if the launch then fails.
            HeatmapManager.Instance.WriteData();
            if (MainWindowJobs.StartExternalApplication("HeatmapName", "HeatmapWaitTime", "HeatmapArguments", true))
            {
                OperationLogWriterLap("OPE_LOG_HEATMAP", false, false, false);
            }
        }

        /// <summary>
        /// プラグインツールを起動する（constants.xml の PluginName）
        /// </summary>
        private void mnuPlugin_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuPlugin_Click()");
            if (MainWindowJobs.StartExternalApplication("PluginName", "PluginWaitTime", "PluginArguments", true))
            {
                OperationLogWriterLap("OPE_LOG_PLUGIN", false, false, false);
            }
        }

        /// <summary>
        /// 報告書作成画面を表示する（開いていれば前に出す）
        /// </summary>
        private void mnuReportEntry_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuReportEntry_Click()");
            // A live report form is reused; the FormClosed handler clears the field so the next
            // click creates a new form, and the IsDisposed check also covers a form disposed
            // without that handler running.
            if (_reportEntryForm != null && !_reportEntryForm.IsDisposed)
            {
                _reportEntryForm.Activate();
                return;
            }
            OperationLogWriterLap("OPE_LOG_DISP_REPORTING", false, false, false);
            _reportEntryForm = new ReportEntryForm(this);
            _reportEntryForm.FormClosed += (s, args) => { _reportEntryForm = null; };
            _reportEntryForm.Show(this);
        }

        /// <summary>
        /// アラームレポート画面を表示する（開いていれば前に出す）
        /// </summary>
        private void mnuAlarmReport_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuAlarmReport_Click()");
            if (_alarmReportForm != null && !_alarmReportForm.IsDisposed)
            {
                _alarmReportForm.Activate();
                return;
            }
            OperationLogWriterLap("OPE_LOG_DISP_ALARM_REPORT", false, false, false);
            // Same single-instance pattern as the report form: the field is cleared on close and a
            // disposed form is never reused.
            _alarmReportForm = new AlarmReportForm();
            _alarmReportForm.FormClosed += (s, args) => { _alarmReportForm = null; };
            _alarmReportForm.Show(this);
        }

        /// <summary>
        /// 検索画面を表示する（再検索は前回の条件で開く）
        /// </summary>
        private void mnuSearchForm_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuSearchForm_Click()");
            // _flgSearchForm blocks a second search form; it is set just before Show, after the
            // previous form has been replaced.
            if (_flgSearchForm)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                OperationLogWriterLap("OPE_LOG_DISP_SEARCH", false, false, false);

                Collection<int> healthCheckNgEquipmentIdCollection;
                Collection<int> disconnectedCameraIdCollection;
                // The lists of equipment that failed the health check and of disconnected cameras
                // are gathered fresh on every open and handed to the new search form.
                GetDisconnectedEquipment(out healthCheckNgEquipmentIdCollection, out disconnectedCameraIdCollection);

                SearchForm searchForm;
                // A re-search builds the new form from the previous form's SearchInfo, which is
                // why the previous instance is kept in _searchForm after it closes; without it the
                // form opens with no prior conditions.
                if (_flgResearch && _searchForm != null)
                {
                    searchForm = new SearchForm(SetDisplaySdPlayMode, OneStrokePlayForSearch, StopPlay, ClearImageArea,
                                                healthCheckNgEquipmentIdCollection, disconnectedCameraIdCollection,
                                                _searchForm.SearchInfo, StopImageAreaReportEntry);
                }
                else
                {
                    searchForm = new SearchForm(SetDisplaySdPlayMode, OneStrokePlayForSearch, StopPlay, ClearImageArea,
                                                healthCheckNgEquipmentIdCollection, disconnectedCameraIdCollection,
                                                StopImageAreaReportEntry);
                }
                // The old form is disposed only after the new one has been built from its
                // SearchInfo; disposing first would lose the previous search conditions.
                if (_searchForm != null)
                {
                    _searchForm.Dispose();
                }
                _searchForm = searchForm;
                _searchForm.Closed += new EventHandler(frmSearch_Closed);
                _flgSearchForm = true;
                _searchForm.Show(this);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 画像エリアの消去（検索画面が再生前に呼ぶ）: 全エリアを止める
        /// </summary>
        private void ClearImageArea()
        {
            // Passed to SearchForm as a callback and run before playback, so the search result
            // plays into areas that have been stopped.
            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
        }

        /// <summary>
        /// バージョン情報を表示する
        /// </summary>
        private void mnuVersionInfomation_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "mnuVersionInfomation_Click()");
            OperationLogWriterLap("OPE_LOG_DISP_HELP_VERSION", false, false, false);
            // A form shown with ShowDialog is not disposed when closed, so the using block
            // disposes it once the dialog returns.
            using (VersionInfoForm versionInfo = new VersionInfoForm())
            {
                versionInfo.ShowDialog(this);
            }
        }

        #endregion

        #region ツールバー

        /// <summary>
        /// 切り出し（1ターゲット枠／5ターゲット枠）: 押したボタンの枠で選択エリアを切り出し、
        /// 押し直すと解除する
        /// </summary>
        private void tbrCroppingArea_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "tbrCroppingArea_Click()");
            // Both crop buttons share this handler; the button not pressed and the crop type are
            // derived from which one the sender is.
            ToolStripButton button = (ToolStripButton)sender;
            ToolStripButton other = (button == tbrOneCroppingArea) ? tbrFiveCroppingArea : tbrOneCroppingArea;
            CroppingComponent.CroppingType croppingType = (button == tbrOneCroppingArea)
                ? CroppingComponent.CroppingType.One : CroppingComponent.CroppingType.Five;

            // Example: One checked and One pressed again unchecks it and sends NONE; Five checked
            // and One pressed checks One, unchecks Five and sends One. Only turning a crop on is
            // logged.
            if (button.Checked)
            {
                // 同じ枠をもう一度押した: 切り出しを解除する
                button.Checked = false;
                croppingType = CroppingComponent.CroppingType.NONE;
            }
            else
            {
                button.Checked = true;
                other.Checked = false;
                OperationLogWriterLap(croppingType == CroppingComponent.CroppingType.Five ? "OPE_LOG_FIVE_CROPPING" : "OPE_LOG_ONE_CROPPING", true, true, false);
            }
            // The control timer is stopped before the crop type is sent as its integer enum value
            // in text form.
            StopControlTimer();
            allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA, ((int)croppingType).ToString());
        }

        /// <summary>
        /// 魚眼コントロールを表示する: 選択エリアの魚眼カメラの操作画面をライブIPが開く
        /// </summary>
        private void tbrFishEye_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "tbrFishEye_Click()");
            // The fish-eye control is opened only when JudgeLiveIPCroppingMode returns
            // CAM_DIVID_NOT_LIVEIP, the same check the camera setup commands use; otherwise the
            // click is ignored without a log entry.
            if (JudgeLiveIPCroppingMode() != CAM_DIVID_NOT_LIVEIP)
            {
                return;
            }
            allIP_SendMessage(WM_MAIN_P_FISHEYE_CONTROL_DISPLAY, _selectArea, IntPtr.Zero);
            OperationLogWriterLap("OPE_LOG_FISHEYE_CONTROL", true, true, false);
        }

        /// <summary>
        /// POS検索モニタを表示する
        /// </summary>
        private void tbrPosSearch_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "tbrPosSearch_Click()");
            // The POS search button acts only while the POS panel is hidden, and the main view
            // button below only while it is shown, so pressing the button of the current view does
            // nothing.
            if (!pnlPosSearch.Visible)
            {
                SetPOSSearchMonitorMode(false);
            }
        }

        /// <summary>
        /// メイン（監視）表示に戻る
        /// </summary>
        private void tbrMainform_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "tbrMainform_Click()");
            if (pnlPosSearch.Visible)
            {
                ReturnMainForm();
            }
        }

        #endregion

        #region パネルバー（左のコントロールパネル、下の操作パネルの開閉）

        /// <summary>
        /// コントロールパネルの開閉
        /// </summary>
        private void picpnlVerticalBar_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The close flag toggles on each left click and keeps the panel state between clicks.
            _tlpControlPanelCloseFlg = !_tlpControlPanelCloseFlg;
            SetControlPanelClose(_tlpControlPanelCloseFlg);
        }

        /// <summary>
        /// コントロールパネルを閉じる（バーだけ残す）／開く: 画像エリアを残りの幅に合わせる
        /// </summary>
        private void SetControlPanelClose(bool close)
        {
            // Nothing changes until the open width has been recorded as a positive value.
            if (_controlPanelOpenWidth <= 0)
            {
                return;
            }
            tlpControl.Width = close ? _controlPanelCloseWidth : _controlPanelOpenWidth;
            picpnlVerticalBar.Image = PanelBarImage(Properties.Resources.bk_tlpControlPanel_close, close, RotateFlipType.RotateNoneFlipX);
            if (mnuControlPanel.Checked)
            {
                // Example: with a form width of 1280 and an open width of 300, the image area
                // starts at x 302 and is 1280-20-300 = 960 wide; if the closed width were 20, it
                // would start at x 22 and be 1240 wide. The image area is moved only while the
                // control panel menu item is checked.
                uiaImageAreaDummy.Location = new Point(tlpControl.Width + 2, uiaImageAreaDummy.Location.Y);
                uiaImageAreaDummy.Size = new Size(this.Size.Width - 20 - tlpControl.Size.Width, uiaImageAreaDummy.Size.Height);
            }
            // The live image areas are resized after the layout change so they follow the new
            // image area size.
            liveMainFormIP_resize();
        }

        private void picpnlVerticalBar_MouseMove(object sender, MouseEventArgs e)
        {
            picpnlVerticalBar.Cursor = Cursors.Hand;
        }

        private void picpnlVerticalBar_MouseLeave(object sender, EventArgs e)
        {
            picpnlVerticalBar.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 操作パネルの開閉
        /// </summary>
        private void picpnlClossBar_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            _tlpOperationPanelCloseFlg = !_tlpOperationPanelCloseFlg;
            SetOperationPanelClose(_tlpOperationPanelCloseFlg);
        }

        /// <summary>
        /// 操作パネルを閉じる（バーだけ残す）／開く: 画像エリアの高さを合わせる
        /// </summary>
        private void SetOperationPanelClose(bool close)
        {
            // Nothing changes until the open height has been recorded as a positive value.
            if (_operationPanelOpenHeight <= 0)
            {
                return;
            }
            int oldHeight = tlpOparation.Height;
            tlpOparation.Height = close ? _operationPanelCloseHeight : _operationPanelOpenHeight;
            // Top moves by the height difference so the panel's bottom edge stays fixed. Example:
            // open 200 and closed 30; closing makes the height 30 and moves Top down by 170, and
            // the image area grows 170 taller while the operation panel menu item is checked.
            tlpOparation.Top += oldHeight - tlpOparation.Height;
            picpnlClossBar.Image = PanelBarImage(Properties.Resources.bk_tlpOperationPanel_close, close, RotateFlipType.RotateNoneFlipY);
            if (mnuOperationPanel.Checked)
            {
                uiaImageAreaDummy.Size = new Size(uiaImageAreaDummy.Size.Width, uiaImageAreaDummy.Size.Height + oldHeight - tlpOparation.Height);
            }
            liveMainFormIP_resize();
        }

        /// <summary>
        /// パネルバーの矢印: 開いているときは「閉じる」の絵、閉じているときはその反転
        /// </summary>
        private static Image PanelBarImage(Bitmap closeImage, bool closed, RotateFlipType flip)
        {
            // The open state returns the resource image as it is; the closed state returns a new
            // flipped copy, leaving the resource untouched.
            if (!closed)
            {
                return closeImage;
            }
            // RotateFlip changes a bitmap in place, so the flip is done on a copy.
            Bitmap openImage = new Bitmap(closeImage);
            openImage.RotateFlip(flip);
            return openImage;
        }

        private void picpnlClossBar_MouseMove(object sender, MouseEventArgs e)
        {
            picpnlClossBar.Cursor = Cursors.Hand;
        }

        private void picpnlClossBar_MouseLeave(object sender, EventArgs e)
        {
            picpnlClossBar.Cursor = Cursors.Default;
        }

        #endregion

        #region カメラ設定ページ（プライバシー、スーパーダイナミック、補正、オートバックフォーカス）

        /// <summary>
        /// カメラ設定ページへ
        /// </summary>
        private void picCameraSetup_MouseDown(object sender, MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "picCameraSetup_MouseDown()");
            // The two camera pages are swapped by changing Visible and Enabled together and
            // docking the shown page to fill the panel.
            pnlCamOperation.Visible = false;
            pnlCamOperation.Enabled = false;
            pnlCamOperation2.Visible = true;
            pnlCamOperation2.Enabled = true;
            pnlCamOperation2.Dock = DockStyle.Fill;
            // On entry, the privacy mode controls and the compensation value controls are brought
            // up to date.
            SetPrivacyModeVisible();
            SetCompensationValueSettingEnable();
        }

        /// <summary>
        /// カメラ操作ページへ戻る
        /// </summary>
        private void picCameraReturn_MouseDown(object sender, MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "picCameraReturn_MouseDown()");
            pnlCamOperation2.Visible = false;
            pnlCamOperation2.Enabled = false;
            pnlCamOperation.Visible = true;
            pnlCamOperation.Enabled = true;
            pnlCamOperation.Dock = DockStyle.Fill;
        }

        private void lblPrivacyModeOn_Click(object sender, EventArgs e)
        {
            SendCameraSetup(WMP_MAIN_P_CAM_PRIVACY_MODE_ON, "OPE_LOG_CAM_CLICK_PRIVACY_MODE_ON");
        }

        private void lblPrivacyModeOff_Click(object sender, EventArgs e)
        {
            SendCameraSetup(WMP_MAIN_P_CAM_PRIVACY_MODE_OFF, "OPE_LOG_CAM_CLICK_PRIVACY_MODE_OFF");
        }

        private void lblSuperDynamicOn_Click(object sender, EventArgs e)
        {
            SendCameraSetup(WMP_MAIN_P_CAM_SUPERDYNAMIC_ON, "OPE_LOG_CAM_CLICK_SUPERDYNAMIC_ON");
        }

        private void lblSuperDynamicOff_Click(object sender, EventArgs e)
        {
            SendCameraSetup(WMP_MAIN_P_CAM_SUPERDYNAMIC_OFF, "OPE_LOG_CAM_CLICK_SUPERDYNAMIC_OFF");
        }

        private void lblCompensationOn_Click(object sender, EventArgs e)
        {
            SendCameraSetup(WMP_MAIN_P_CAM_COMPENSATION_ON, "OPE_LOG_CAM_CLICK_COMPENSATION_ON");
            // The compensation value controls are refreshed after each on or off command.
            SetCompensationValueSettingEnable();
        }

        private void lblCompensationOFF_Click(object sender, EventArgs e)
        {
            SendCameraSetup(WMP_MAIN_P_CAM_COMPENSATION_OFF, "OPE_LOG_CAM_CLICK_COMPENSATION_OFF");
            SetCompensationValueSettingEnable();
        }

        /// <summary>
        /// オートバックフォーカス
        /// </summary>
        private void picAutoBackFocusStart_MouseClick(object sender, MouseEventArgs e)
        {
            // A null e is accepted, so the handler can be run from code with null arguments as
            // well as by a left click.
            if (e == null || e.Button == MouseButtons.Left)
            {
                SendCameraSetup(WMP_MAIN_P_CAM_AUTO_BACK_FORCUS, "OPE_LOG_CAM_CLICK_AUTO_BACK_FORCUS");
            }
        }

        /// <summary>
        /// 選択エリアのカメラへカメラ設定を送る（"エリアモード,エリア"）: 画像があるか（ライブIPの判定）と
        /// 切り出し中でないかを確かめてから送る
        /// </summary>
        private void SendCameraSetup(int message, string logMessage)
        {
            // The area string is built once and used for both the image check and the command, so
            // both refer to the same area.
            string sendData = SelectedAreaMessage();

            // 画像判定（応答 WM_MAIN_C_JUDGE_IMAEG が _JudgeImage に入る）
            allIP_SendMessageString(WMP_MAIN_P_JUDGE_IMAEG, sendData);
            // The command is dropped without logging when the area has no image or when cropping
            // is active.
            if (!_JudgeImage || JudgeLiveIPCroppingMode() != CAM_DIVID_NOT_LIVEIP)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                allIP_SendMessageString(message, sendData);
                OperationLogWriterLap(logMessage, true, true, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 選択エリアの指定（"エリアモード,エリア"、全エリアモードはエリア 0）
        /// </summary>
        private string SelectedAreaMessage()
        {
            // Example: if the area mode's integer value were 4 and area 3 were selected, the
            // result is "4,3"; in AREA_ALL mode the area part is always "0". The "d" format writes
            // a plain decimal integer.
            string sendData = ((int)_areaMode).ToString("d") + ",";
            sendData += (_areaMode == ImageAreaUC.AreaModeType.AREA_ALL) ? "0" : _selectArea.ToString("d");
            return sendData;
        }

        /// <summary>
        /// 補正値を1段上げる
        /// </summary>
        private void lblCompensationAdd_Click(object sender, EventArgs e)
        {
            // Example: Maximum 10, value 9, SmallChange 2 gives 10 after clamping. Nothing is sent
            // when the value is already at the maximum.
            if (sliderCompensationValue.Value < sliderCompensationValue.Maximum)
            {
                sliderCompensationValue.Value = Math.Min(sliderCompensationValue.Maximum, sliderCompensationValue.Value + sliderCompensationValue.SmallChange);
                SendCompensationValue();
            }
        }

        /// <summary>
        /// 補正値を1段下げる
        /// </summary>
        private void lblCompensationDeff_Click(object sender, EventArgs e)
        {
            // Mirror of the step up: clamped at Minimum, and nothing is sent when already there.
            if (sliderCompensationValue.Value > sliderCompensationValue.Minimum)
            {
                sliderCompensationValue.Value = Math.Max(sliderCompensationValue.Minimum, sliderCompensationValue.Value - sliderCompensationValue.SmallChange);
                SendCompensationValue();
            }
        }

        /// <summary>
        /// 補正値を中央に戻す
        /// </summary>
        private void lblCompensationReset_Click(object sender, EventArgs e)
        {
            // Integer division truncates toward zero: Minimum 0 and Maximum 10 give 5, Minimum -5
            // and Maximum 4 give 0. The value is sent even if it was already centred.
            sliderCompensationValue.Value = (sliderCompensationValue.Minimum + sliderCompensationValue.Maximum) / 2;
            SendCompensationValue();
        }

        private void sliderCompensationValue_ValueChanged(object sender, EventArgs e)
        {
            // Only the label follows the slider while it moves; the value is sent to the camera by
            // the mouse up, key and button handlers.
            lblCompensationValue.Text = sliderCompensationValue.Value.ToString();
        }

        private void sliderCompensationValue_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is false while the slider is being dragged and set true on release.
            _compensationValueChangeFlag = false;
        }

        /// <summary>
        /// スライダーを離したときに補正値を送る
        /// </summary>
        private void sliderCompensationValue_MouseUp(object sender, MouseEventArgs e)
        {
            _compensationValueChangeFlag = true;
            SendCompensationValue();
        }

        /// <summary>
        /// キー操作で変えた補正値を送る（値が変わった後に）
        /// </summary>
        private void sliderCompensationValue_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    // The send is posted with BeginInvoke so it runs after this key has been
                    // handled and reads the changed Value; other keys send nothing.
                    this.BeginInvoke(new MethodInvoker(SendCompensationValue));
                    break;
            }
        }

        /// <summary>
        /// 選択エリアのカメラに補正値を送る（"エリアモード,エリア,補正値"）
        /// </summary>
        private void SendCompensationValue()
        {
            // Like the other camera commands, nothing is sent while cropping is active.
            if (JudgeLiveIPCroppingMode() != CAM_DIVID_NOT_LIVEIP)
            {
                return;
            }
            // Example: area string "4,3" and value 7 give "4,3,7".
            allIP_SendMessageString(WMP_MAIN_P_CAM_SET_COMPENSATION_VALUE, SelectedAreaMessage() + "," + sliderCompensationValue.Value.ToString());
        }

        #endregion

        #region アラーム通知一覧

        /// <summary>
        /// 押した列で並べ替える（日時列は隠し列の並び順で）
        /// </summary>
        private void lvwAlarmLog_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter gets the column count and SortColumn set to one past it before the first
            // sort on the clicked column; a click on column 0 sorts a second time with SortColumn
            // equal to the column count, and SortColumn is finally left at the clicked column.
            this._itemSorter.ColumnCount = this.lvwAlarmLog.Columns.Count;
            this._itemSorter.SortColumn = this.lvwAlarmLog.Columns.Count + 1;
            this.lvwAlarmLog.ListViewItemSorter = this._itemSorter;
            this._itemSorter.Column = e.Column;
            this.lvwAlarmLog.Sort();
            if (e.Column == 0)
            {
                this._itemSorter.SortColumn = this.lvwAlarmLog.Columns.Count;
                this.lvwAlarmLog.Sort();
            }
            this._itemSorter.SortColumn = e.Column;
        }

        /// <summary>
        /// アラームを選んで再生する
        /// </summary>
        private void lvwAlarmLog_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PlaySelectedAlarmLog();
            }
        }

        /// <summary>
        /// Enter で選んだアラームを再生する
        /// </summary>
        private void lvwAlarmLog_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ENTER_KEY)
            {
                PlaySelectedAlarmLog();
            }
        }

        /// <summary>
        /// 選択行のアラームの録画を、アラーム発生日時から1画面で再生する（再生できる行のみ）
        /// </summary>
        private void PlaySelectedAlarmLog()
        {
            // Nothing happens when no row is selected or the row's Tag is not a LogInfoModel.
            if (lvwAlarmLog.SelectedItems.Count == 0)
            {
                return;
            }
            LogInfoModel logInfo = lvwAlarmLog.SelectedItems[0].Tag as LogInfoModel;
            if (logInfo == null)
            {
                return;
            }
            int equipmentId = logInfo.EquipmentId;
            // When CheckFMServerID accepts the logged equipment id, the equipment is looked up
            // from the camera id instead, so playback targets the equipment that holds that
            // camera.
            if (FMServerDataManager.Instance.CheckFMServerID(equipmentId))
            {
                equipmentId = GetEquipmentID(logInfo.CameraId);
            }
            // Playback runs only if the equipment and camera are valid, the user may play, the
            // equipment's Type is exactly "Recorder", the camera is not a network microphone and
            // RepFlag is set; any failure returns silently.
            if (!IsValidEquipmentAndCamera(equipmentId, logInfo.CameraId)
                || !PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)
                || "Recorder" != EquipmentManager.Instance.GetInfo(equipmentId, "Type", null)
                || MicInfoManager.Instance.CheckNetworkMic(logInfo.CameraId)
                || !logInfo.RepFlag)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
                imageInfo.equipmentID = equipmentId;
                imageInfo.cameraID = logInfo.CameraId;
                // The play time is built from the alarm's outbreak time with its own time zone and
                // summer time flag, so playback starts at the moment the alarm was raised.
                AsDateTime playTime = new AsDateTime(logInfo.OutbreakTime, logInfo.TimeZone, logInfo.SummerTimeFlag);
                OperationLogWriterLap("OPE_LOG_ALARM_CLICK_PLAY_START", equipmentId, logInfo.CameraId);
                OneStrokePlay(imageInfo, playTime, SdSearchStatus.none, 0);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// アラーム通知のブザー停止
        /// </summary>
        private void picAlarmLogBuzzerStop_MouseClick(object sender, MouseEventArgs e)
        {
            // Same null rule as the auto back focus handler: a call from code with null e stops
            // the buzzer as a left click does.
            if (e == null || e.Button == MouseButtons.Left)
            {
                OperationLogWriterLap("OPE_LOG_BUZZER_STOP_CLICK", false, false, false);
                StopBuzzer();
            }
        }

        #endregion

        #region タイマー

        /// <summary>
        /// 表示枠のリセット: ライブIPの画像エリアの描画をやり直させる
        /// </summary>
        private void tmrReset_Tick(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "tmrReset_Tick()");
            // On every tick, all live image processes are told to redraw their image areas.
            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, 0, IntPtr.Zero);
        }

        #endregion
    }
}
