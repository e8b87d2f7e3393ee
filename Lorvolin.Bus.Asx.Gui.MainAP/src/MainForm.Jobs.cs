/*
 * Connects the main monitoring window to its side screens and external inputs. It swaps the live
 * image area for an embedded POS list or a mask-edit panel and back, and it fills the alarm and
 * hardware-error lists. It also drives the face-matching window, the preset combo, the remote stop
 * channel, the auto-reboot timer and the hardware controller keys. Most actions reach the live
 * image processes by posting window messages or comma-separated strings through allIP_SendMessage
 * and allIP_SendMessageString. Shared form state such as _areaMode, _selectArea, _playState,
 * _areaInfo and _aeSearchForPos decides both those strings and which buttons stay enabled. Many
 * handlers hold a wait cursor and a controller-manager flag for the length of the work, and
 * restore both in finally blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Timer = System.Windows.Forms.Timer;

using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using OPE = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using LogInfoModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.LogInfoModel;
using PresetInfo = CALRIVEX.Lib.VIApi.PresetInfo;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メインフォームの各機能: 報告書・POS検索・PC-MOR 編集の画面との切替、通知一覧（アラーム・装置障害）、
    /// 顔照合画面、プリセット、カメラ設定ページ、魚眼、リモートオブジェクト
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>プリセットボタンの初期位置（SetPresetControl がプリセット削除の有無で並べ替える）</summary>
        private Dictionary<string, Point> _btnPresetPointList = new Dictionary<string, Point>();

        /// <summary>プリセット欄の既定の項目（VI 以外のカメラ）</summary>
        private List<object> _cboPresetItemList = new List<object>();

        /// <summary>パンチルトの種別: 旋回台（PT φ、ワイパーを持つ）</summary>
        private const int PAN_TILT_UNIT = 25;

        /// <summary>POS検索モニタを抱える WPF ホスト</summary>
        private ElementHost _posSearchHost = null;

        #region 報告書・POS検索・PC-MOR 編集

        /// <summary>
        /// 報告書作成画面とPOS検索画面の画像エリアを止める（メイン画面で再生・ライブを始める前）
        /// </summary>
        private void StopImageAreaReportEntry()
        {
            // Each screen is checked on its own terms: the report form only while it exists and is
            // not disposed, the POS list only while its panel is visible, so a hidden POS list is
            // not touched.
            if (_reportEntryForm != null && !_reportEntryForm.IsDisposed)
            {
                _reportEntryForm.StopImageArea();
            }
            if (_aeSearchForPos != null && pnlPosSearch.Visible)
            {
                _aeSearchForPos.StopImageArea();
            }
        }

        /// <summary>
        /// POS検索モニタを作る（POS オプションがあり、POS 機器が登録されているとき）: 017 のコンソールと
        /// 同じ POS 一覧（PosListControl）を pnlPosSearch に置く
        /// </summary>
        private void CreatePosSearchMonitor()
        {
            // Both toolbar buttons start disabled. Any early return below leaves the POS screen
            // unreachable: no POS option, a failed equipment query, no POS equipment, or an
            // exception. Only a completed build turns tbrPosSearch back on.
            tbrPosSearch.Enabled = false;
            tbrMainform.Enabled = false;
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POS))
            {
                return;
            }
            try
            {
                Collection<OPE.EquipmentModel> equipments;
                using (EquipmentInfo equipmentInfo = new EquipmentInfo())
                {
                    // A nonzero return code or a null list is treated as having no equipment at
                    // all.
                    if (equipmentInfo.GetEquipmentList(out equipments) != 0 || equipments == null)
                    {
                        return;
                    }
                }
                // Only the first equipment of POS type gets a list control, and the break keeps
                // any later POS entries from replacing it.
                foreach (OPE.EquipmentModel model in equipments)
                {
                    if (model.EquipmentType == (int)DBEquipmentType.POS)
                    {
                        // The five delegates let the WPF list call back into this form: playback
                        // start, resize, download start or end, download check, and return.
                        _aeSearchForPos = new PosListControl(model, PosPlayStarted, PosChangeImageAreaSize, PosChangeDownloadState, PosCheckDownloadState, PosReturn);
                        _aeSearchForPos.SetImageInformationBar(_imageInformation);
                        // The WPF list is hosted through an ElementHost that fills pnlPosSearch,
                        // because a WinForms panel cannot hold a WPF element directly.
                        _posSearchHost = new ElementHost();
                        _posSearchHost.Dock = DockStyle.Fill;
                        _posSearchHost.Child = _aeSearchForPos;
                        pnlPosSearch.Controls.Add(_posSearchHost);
                        tbrPosSearch.Enabled = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("MainForm", APLog.LogLevel.ERROR, "CreatePosSearchMonitor() " + ex.Message);
            }
        }

        /// <summary>
        /// POS一覧で再生が始まった: 報告書作成画面の再生を止める（二つの映像を同時に再生しない）
        /// </summary>
        private void PosPlayStarted()
        {
            // Only the report form is stopped here; the main live areas are left as they are.
            if (_reportEntryForm != null && !_reportEntryForm.IsDisposed)
            {
                _reportEntryForm.StopImageArea();
            }
        }

        /// <summary>
        /// POS一覧の「戻る」
        /// </summary>
        private void PosReturn()
        {
            ReturnMainForm();
        }

        /// <summary>
        /// POS一覧の画像エリアの大きさが変わった: ライブIPを画像エリアに合わせ直す
        /// </summary>
        private void PosChangeImageAreaSize(bool isPrev)
        {
            // Any size change in the list re-fits the live image areas to the space around it.
            liveMainFormIP_resize();
        }

        /// <summary>
        /// POS一覧のダウンロードが始まった（false）・終わった（true）: メイン画面のダウンロード欄を止める・戻す
        /// （ダウンロードは一度に一つ）
        /// </summary>
        private void PosChangeDownloadState(bool enable)
        {
            // False disables the main download controls while the POS list downloads. True
            // re-enables them, and CheckDownloadCondition then re-evaluates which of them may
            // actually be used.
            SetDownloadControlsEnabled(enable);
            if (enable)
            {
                CheckDownloadCondition();
            }
        }

        /// <summary>
        /// メイン画面か報告書作成画面がダウンロード中か（POS一覧はその間ダウンロードしない）
        /// </summary>
        private bool PosCheckDownloadState()
        {
            // A true result blocks a POS download: either the download form flag is set or
            // CheckDownloadState reports a download in progress.
            return _flgDownloadForm || CheckDownloadState();
        }

        /// <summary>
        /// POS検索モニタを表示する / 閉じる: 表示中は画像エリアとコントロールパネルの操作を止め、
        /// ツールバーの POS ボタンを無効、戻るボタンを有効にする
        /// </summary>
        /// <param name="enable">true: 通常（POS検索モニタなし）、false: POS検索モニタ表示中</param>
        private void SetPOSSearchMonitorMode(bool enable)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SetPOSSearchMonitorMode() enable = " + enable);
            // The argument is inverted: false opens the POS screen. If the list is missing or
            // Initialize fails, the method returns before any flag or button changes, so the form
            // stays in normal mode.
            if (!enable)
            {
                if (_aeSearchForPos == null || !_aeSearchForPos.Initialize())
                {
                    return;
                }
                // The operation log entry is written only after Initialize has succeeded, so a
                // failed open leaves no record.
                OperationLogWriterLap("OPE_LOG_POS_MONITOR_MOVE", false, false, false);
                pnlPosSearch.Visible = true;
                pnlPosSearch.BringToFront();
                // ライブIPの画像エリアは POS 一覧の後ろに隠す
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
            }
            else if (pnlPosSearch.Visible)
            {
                // Closing acts only while the panel is visible. The image-on message and the
                // resize bring back the live areas that were hidden when the panel opened.
                pnlPosSearch.Visible = false;
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                liveMainFormIP_resize();
            }
            // The flag and button states below are applied even when closing found the panel
            // already hidden, so a call with true always resets the normal layout.
            _isPOSSearchMonitorDisplay = !enable;
            pnlEquipmentTreeDetails.Enabled = enable;
            pnlOperation.Enabled = enable;
            // tbrPosSearch comes back only when a POS list was built, and tbrMainform is enabled
            // exactly while the POS screen is showing.
            tbrPosSearch.Enabled = enable && _aeSearchForPos != null;
            tbrMainform.Enabled = !enable;
            tbrFullScreen.Enabled = enable;
            // Combining with the current value means these two buttons can be turned off here but
            // are never turned on by this method.
            tbrOneCroppingArea.Enabled = enable && tbrOneCroppingArea.Enabled;
            tbrFiveCroppingArea.Enabled = enable && tbrFiveCroppingArea.Enabled;
            mnuFullScreen.Enabled = enable;
            // The map monitor handler is optional; when one is attached it receives true while the
            // POS screen is shown.
            if (this.SetMapMonitorPOSMode != null)
            {
                this.SetMapMonitorPOSMode(!enable);
            }
        }

        /// <summary>
        /// POS検索モニタからメイン（監視）表示に戻る: 未登録のメモがあれば戻らない
        /// </summary>
        /// <returns>戻った（POS検索モニタを閉じた）</returns>
        private bool ReturnMainForm()
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "ReturnMainForm()");
            // When CheckNoteUnsaved returns false the POS screen stays open and the caller gets
            // false. This check applies only while the panel is visible.
            if (_aeSearchForPos != null && pnlPosSearch.Visible && _aeSearchForPos.CheckNoteUnsaved() == false)
            {
                // 未登録のメモが残っているので戻らない
                return false;
            }
            if (_aeSearchForPos != null)
            {
                // Playback in the POS list is stopped before leaving, even if the panel was
                // already hidden.
                _aeSearchForPos.StopImageArea();
            }
            SetPOSSearchMonitorMode(true);
            // Once the layout is back, imageArea_AreaClick re-runs the selected-area handling for
            // the main screen.
            imageArea_AreaClick();
            return true;
        }

        /// <summary>
        /// PC-MOR マスク編集の部品を作る（MORRECTEDIT オプション、管理者ユーザのみ）: pnlPcMorRectEdit に置き、
        /// 編集を終えたらメイン表示に戻す
        /// </summary>
        private void CreatePcMorRectEditControl()
        {
            // Both the licence option and an administrator login are required. Otherwise no edit
            // control is created here and no snapshot handler is connected.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MORRECTEDIT) || _adminFlg != AdminType.Admin)
            {
                return;
            }
            // The control is created hidden and this method never shows it.
            _pcMorRectEditControl = new PcMorRectEditControl();
            _pcMorRectEditControl.Visible = false;
            _pcMorRectEditControl.ReturnMainFormRequested += new EventHandler(PcMorRectEditControl_ReturnMainForm);
            pnlPcMorRectEdit.Controls.Add(_pcMorRectEditControl);
            // Connecting GetSnapShotEventHandler lets the editor request snapshots from this form
            // through the shared event manager.
            PcMorRectEditEventManager.Instance.ConnectGetSnapShotEventHandler(GetSnapShotEventHandler);
        }

        /// <summary>
        /// PC-MOR マスク編集から戻る: 編集していたカメラをライブに戻し、編集前の画面構成にする
        /// </summary>
        private void PcMorRectEditControl_ReturnMainForm(object sender, EventArgs e)
        {
            // The edit panel is hidden first. Then controls are re-enabled and the area layout is
            // rebuilt from _areaMode.
            pnlPcMorRectEdit.Visible = false;
            // _prevAreaMode is captured here and written back last, so any value the calls in
            // between store in it is discarded.
            ImageAreaUC.AreaModeType prevMode = _prevAreaMode;
            SetMORRRectEditMonitorMode(true);
            ChangeRaiseNumberOfArea(_areaMode);
            // Popup messages are pushed behind while the live areas resize and raised again
            // afterwards, so they stay above the re-laid-out image windows.
            popupMsgSendToBack();
            liveMainFormIP_resize();
            popupMsgBringToFront();
            _prevAreaMode = prevMode;
        }

        /// <summary>
        /// Control EditMonitorMode.
        /// </summary>
        /// <param name="morEnable">MORR log-in condition.</param>
        private void SetMORRRectEditMonitorMode(bool morEnable)
        {
            // Enables or disables panels, menus and toolbar buttons together. pnlGroupDetails is
            // assigned twice with the same value.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SetMORRRectEditMonitorMode() enable = " + morEnable);

            // Each panel, menu and button below takes the same value: true restores normal
            // operation, false locks the UI while masks are edited.
            this.pnlEquipmentTreeDetails.Enabled = morEnable;    // 機器ツリー
            this.pnlGroupDetails.Enabled = morEnable;            // グループリスト
            this.pnlSequenceDetails.Enabled = morEnable;         // シーケンスリスト
            this.pnlEasynessPlayBackDetails.Enabled = morEnable; // かんたん再生
            this.pnlGroupDetails.Enabled = morEnable;            // グループリスト
            this.pnlDownloadDetails.Enabled = morEnable;         // ダウンロードリスト
            this.pnlAlarmNoticeDetails.Enabled = morEnable;      // アラーム通知
            this.pnlTroubleNoticeDetails.Enabled = morEnable;    // 装置障害通知
            this.pnlNwTroubleNoticeDetails.Enabled = morEnable;  // ネットワーク障害通知
            this.pnlOperation.Enabled = morEnable;               // 操作パネル

            this.mnuStillPicturePreservation.Enabled = morEnable;              // 静止画像保存
            this.mnuPrint.Enabled = morEnable;                                 // 印刷
            this.mnuFileConversion.Enabled = morEnable;                        // ファイル変換
            this.mnuControlPanel.Enabled = morEnable;                          // コントロールパネル表示
            this.mnuOperationPanel.Enabled = morEnable;                        // 操作パネル表示
            this.mnuStatusIndication.Enabled = morEnable;                      // ステータス表示
            this.mnuFaceFrame.Enabled = morEnable;                             // 顔枠
            this.mnuEvMode.Enabled = morEnable;
            this.mnuExtractionAudioMode.Enabled = morEnable;                   // 抽出音声
            this.mnuCroppingFrame.Enabled = morEnable;                         // 切り出し枠
            this.mnuAvmdInfo.Enabled = morEnable;                              // 動体枠
            this.mnuCameraSelectDisplayMode.Enabled = morEnable;               // 選択カメラ表示モード
            this.mnuStrokesSwitch.Enabled = morEnable;                         // 画面切替
            this.mnuFullScreen.Enabled = morEnable;                            // 全画面
            this.mnuMonitoringScreen.Enabled = morEnable;                      // モニタ対応画面
            this.mnuMapForm.Enabled = morEnable;                               // マップ
            this.mnuFaceMatching.Enabled = morEnable;                          // 顔照合
            this.mnuDecoderControl.Enabled = morEnable;                        // デコーダアラーム
            this.mnuReportEntry.Enabled = morEnable;                           // [Task_55016対応]
            this.mnuAlarmReport.Enabled = morEnable;
            this.mnuPlugin.Enabled = morEnable;                                // プラグインツール
            this.mnuSearchForm.Enabled = morEnable;                            // 検索
            this.tbrStillPicturePreservation.Enabled = morEnable;              // 静止画保存
            this.tbrPrint.Enabled = morEnable;                                 // 印刷
            // tbrOneDisplayMode and tbrStrokesSwitch1 are switched both ways, unlike the
            // multi-area layout switches further down.
            this.tbrOneDisplayMode.Enabled = morEnable;
            this.tbrStrokesSwitch1.Enabled = morEnable;                        // 画面切替
            this.tbrSelectFrameDisplayMode.Enabled = morEnable;                // 選択フレーム表示
            this.tbrFullScreen.Enabled = morEnable;                            // 全画面
            this.tbrSearch.Enabled = morEnable;                                // 検索
            this.tbrVisibilityEnhancement.Enabled = morEnable;                 // 視認性向上
            this.tbrFaceMatchingButton.Enabled = morEnable;                    // 顔照合
            this.tbrHeatmap.Enabled = morEnable;                               // ヒートマップ
            this.tbrFileConversion.Enabled = morEnable;                        // ファイル変換
            this.tbrDecoderControl.Enabled = morEnable;                        // デコード制御
            this.tbrReportEntry.Enabled = morEnable;                           // [Task_55016対応]
            this.tbrPlugin.Enabled = morEnable;                                // プラグインツール
            // tbrPosSearch is changed only when the POS search object exists, so it is left as it
            // is otherwise.
            if (this._aeSearchForPos != null)
            {
                this.tbrPosSearch.Enabled = morEnable;
            }

            // The layout-switch buttons are only ever disabled here. Enabling them is left to
            // whatever code sets layouts.
            if (morEnable == false)
            {
                this.tbrStrokesSwitch4A.Enabled = morEnable;
                this.tbrStrokesSwitch4B.Enabled = morEnable;
                this.tbrStrokesSwitch4C.Enabled = morEnable;
                this.tbrStrokesSwitch4D.Enabled = morEnable;
                this.tbrStrokesSwitch6.Enabled = morEnable;
                this.tbrStrokesSwitch9.Enabled = morEnable;
                this.tbrStrokesSwitch16.Enabled = morEnable;
                this.tbrStrokesSwitch25.Enabled = morEnable;
                this.tbrStrokesSwitch36.Enabled = morEnable;
                this.tbrStrokesSwitch49.Enabled = morEnable;
                this.tbrStrokesSwitch64.Enabled = morEnable;
                this.tbrStrokesSwitch3A.Enabled = morEnable;
                this.tbrStrokesSwitch3B.Enabled = morEnable;
                this.tbrStrokesSwitch7.Enabled = morEnable;
                this.tbrStrokesSwitch10.Enabled = morEnable;
                this.tbrStrokesSwitch13.Enabled = morEnable;

                // The visibility enhancement forms are closed only when that option is licensed.
                // Each Closed handler is detached before Close, so closing from here does not run
                // the handler logic.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EdgeRecordingVisibilityEnhancement))
                {
                    if (this._ieSelectForm != null)
                    {
                        // 視認性向上クローズ
                        this._ieSelectForm.Closed -= this.VisibilityEnhancementSelectForm_Closed;
                        this._ieSelectForm.Close();
                        this._ieSelectForm = null;
                    }
                    if (this._ieForm != null)
                    {
                        // 視認性向上クローズ
                        this._ieForm.Closed -= this.VisibilityEnhancementForm_Closed;
                        this._ieForm.Close();
                        this._ieForm = null;
                    }
                }
            }
        }

        /// <summary>
        /// PC-MOR の状態（ライブIPの結果 ChangePCMOR）によるコントローラの有効・無効: 0（1画面で指定台数以下）
        /// と 1（ストローク）は切り出し・魚眼・視認性向上を止め、-1（PC-MOR 用の切り出しを他で使用中）は
        /// 画面構成を戻す
        /// </summary>
        private void SetControlEnableFromPCMORState(int pcMorState)
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "SetControlEnableFromPCMORState() PC-MOR State：" + pcMorState);
            switch (pcMorState)
            {
                // States 0 and 1 share one path. The cropping and fisheye buttons are disabled,
                // and visibility enhancement is turned off only when its HD option is licensed.
                case 0:
                case 1:
                    tbrOneCroppingArea.Enabled = false;
                    tbrFiveCroppingArea.Enabled = false;
                    tbrFishEye.Enabled = false;
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.HDVisibilityEnhancement))
                    {
                        ChangeEnhancementEnable(false, _areaMode);
                    }
                    break;
                case -1:
                    // State -1 rebuilds the area layout for the current _areaMode. Any other state
                    // value changes nothing.
                    ChangeRaiseNumberOfArea(_areaMode);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// PC-MOR メニューの表示: オプションと権限があり、画面数が PC-MOR の上限以内で、魚眼でなく、
        /// 切り出し中でなく、視認性向上を送っていないときだけ表示する
        /// </summary>
        private void SetPCMORMenuEnable()
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "SetPCMORMenuEnable()");
            // Without the option or the permission the method returns early, and mnuPCMOR keeps
            // whatever visibility it had.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PcMOR)
                || !PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PC_MOR))
            {
                return;
            }
            // All four conditions must hold. For example, a layout whose screen count exceeds
            // PcMorMaxScreen hides the menu even when no fisheye or cropping is active.
            mnuPCMOR.Visible = AreaModeToScreenCnt(_areaMode) <= PCMORComponent.Instance.PcMorMaxScreen
                               && _fishEyeMode == 0
                               && _judgeCroppingMode == CAM_DIVID_NOT_LIVEIP
                               && !VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode;
        }

        #endregion

        #region 通知一覧（アラーム・装置障害）

        /// <summary>
        /// アラームログを取得してアラーム通知一覧に出す（更新: 新しいものだけ上に足す）
        /// </summary>
        /// <param name="alarmUpdateFlg">アラームの更新かどうか</param>
        private void GetAlarmLogInfo(bool alarmUpdateFlg)
        {
            CommandInfo commandInfo;
            // The permission controller supplies the alarm-log command. A null result or a status
            // other than Success leaves the list untouched.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_ALARMLOG, null, out commandInfo);
            if (commandInfo == null || !commandInfo.CommandStatus.Equals(CommandStatus.Success))
            {
                return;
            }
            Collection<LogInfoModel> logs;
            // Only a Success return code updates the list; any other code leaves the rows as they
            // were.
            if (((IAlarmLog)commandInfo.Command).GetAlarmLog(false, out logs) == (int)DBConstant.DBReturnCode.Success)
            {
                // _maxDispAlarmLog caps how many rows remain after the merge.
                SetLogList(lvwAlarmLog, logs, alarmUpdateFlg, _maxDispAlarmLog);
            }
        }

        /// <summary>
        /// 装置障害ログを取得して装置障害通知一覧に出す（更新: 新しいものだけ上に足す）
        /// </summary>
        /// <param name="alarmUpdateFlg">更新かどうか</param>
        private void GetTroubleNoticeInfo(bool alarmUpdateFlg)
        {
            CommandInfo commandInfo;
            // The flow matches the alarm list, but uses the hardware-error command and is capped
            // by _maxDispHardwareErrorLog.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_HARDWAREERRORLOG, null, out commandInfo);
            if (commandInfo == null || !commandInfo.CommandStatus.Equals(CommandStatus.Success))
            {
                return;
            }
            Collection<LogInfoModel> logs;
            if (((IHardwareErrorLog)commandInfo.Command).GetHardwareErrorLog(false, out logs) == (int)DBConstant.DBReturnCode.Success)
            {
                SetLogList(lvwTroubleNotice, logs, alarmUpdateFlg, _maxDispHardwareErrorLog);
            }
        }

        /// <summary>
        /// ログを一覧に出す: 日時、内容、機器、カメラ（隠し列に並べ替え用の日時と LOG_SEQ、Tag にログ）。
        /// 全件は入れ替え、更新は一覧にない LOG_SEQ だけを上に足し、最大表示件数を超えた古い行を消す
        /// </summary>
        private void SetLogList(ListView listView, Collection<LogInfoModel> logs, bool update, int maxCount)
        {
            // BeginUpdate and EndUpdate sit around a try/finally, so redraw is suspended while
            // many rows change and always resumes, even if building a row throws.
            listView.BeginUpdate();
            try
            {
                // The sorter is cleared so that inserted rows stay where they are put instead of
                // being re-sorted on each insert.
                listView.ListViewItemSorter = null;
                if (!update)
                {
                    // A full load, where update is false, empties the list so every log is added.
                    // An update keeps the existing rows and only merges new ones.
                    listView.Items.Clear();
                }
                // shown collects the LogSeq of every row already listed, read from the row Tag.
                // Rows whose Tag is not a LogInfoModel are ignored.
                HashSet<int> shown = new HashSet<int>();
                foreach (ListViewItem item in listView.Items)
                {
                    LogInfoModel tag = item.Tag as LogInfoModel;
                    if (tag != null)
                    {
                        shown.Add(tag.LogSeq);
                    }
                }
                // index counts the rows inserted at the top, so new logs keep their arrival order.
                // Given rows {11,10} and logs [13,12,11], 13 goes to position 0, 12 to position 1,
                // and 11 is skipped.
                int index = 0;
                foreach (LogInfoModel logInfo in logs)
                {
                    if (shown.Contains(logInfo.LogSeq))
                    {
                        continue;
                    }
                    // The outbreak time is converted with the log's own time zone and summer-time
                    // flag before it is formatted.
                    AsDateTime datetime = new AsDateTime(logInfo.OutbreakTime, logInfo.TimeZone, logInfo.SummerTimeFlag);
                    // When the resource lookup returns null, the raw LogContents text is shown
                    // instead.
                    string contents = _logRM.GetString(logInfo.LogContents);
                    // The last two columns carry the SORT_DATE_FORMAT date and the LogSeq, which
                    // exist for sorting rather than reading.
                    ListViewItem item = new ListViewItem(new string[] {
                        _asDateformatter.FormatDateTime(datetime, "/", ":"),
                        contents ?? logInfo.LogContents,
                        logInfo.DispEquipmentName,
                        logInfo.DispCameraName,
                        logInfo.SearchDateTime.ToString(SORT_DATE_FORMAT, System.Globalization.CultureInfo.CurrentCulture),
                        logInfo.LogSeq.ToString(System.Globalization.CultureInfo.CurrentCulture) });
                    item.Tag = logInfo;
                    if (update)
                    {
                        listView.Items.Insert(index++, item);
                    }
                    else
                    {
                        listView.Items.Add(item);
                    }
                    // Adding the LogSeq here also drops duplicate LogSeq values within the same
                    // batch.
                    shown.Add(logInfo.LogSeq);
                }
                // Rows are removed from the bottom, which holds the oldest entries in update mode,
                // until maxCount remain. A maxCount of 0 or less keeps every row. For example, 502
                // rows with a cap of 500 lose the last two.
                while (maxCount > 0 && listView.Items.Count > maxCount)
                {
                    listView.Items.RemoveAt(listView.Items.Count - 1);
                }
            }
            finally
            {
                listView.EndUpdate();
            }
        }

        /// <summary>
        /// 機器とカメラが使えるか: 機器とカメラが機器情報にあり、ユーザのカメラ権限で許されている
        /// </summary>
        private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // The four checks run left to right and all must pass. The equipment must be known and
            // the camera key found, and both IDs must appear in the logged-on user's enabled
            // camera partition.
            return EquipmentManager.IsValidEquipmentId(equipmentId)
                && EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) != null
                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.EQUIPMENT_LIST_KEY, equipmentId)
                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.CAMERA_LIST_KEY, cameraId);
        }

        /// <summary>
        /// 階層ノードの中の異常アイコンのカメラを集める（中の階層も）
        /// </summary>
        private void GetHealthNGCameraList(HierarchyNode node, ref Collection<int> healthCheckNgEquipmentIdCollection, ref Collection<int> disconnectedCameraIdCollection)
        {
            // Recursion stops on null. A child that is not a HierarchyNode becomes null through
            // the as-cast, so its subtree is not walked.
            if (node == null)
            {
                return;
            }
            OPE.CameraModel camera = node.Tag as OPE.CameraModel;
            // A camera node counts as disconnected when CheckIconStatus rejects its current
            // ImageIndex. The Contains check keeps each camera ID only once, even when the camera
            // appears under several nodes.
            if (camera != null && !IconManager.CheckIconStatus(node.ImageIndex) && !disconnectedCameraIdCollection.Contains(camera.CameraId))
            {
                disconnectedCameraIdCollection.Add(camera.CameraId);
            }
            foreach (TreeNode child in node.Nodes)
            {
                GetHealthNGCameraList(child as HierarchyNode, ref healthCheckNgEquipmentIdCollection, ref disconnectedCameraIdCollection);
            }
        }

        /// <summary>
        /// POS検索モニタのカメラアイコン: POS一覧（PosListControl）はカメラのアイコンを持たないので、変える
        /// ものはない（機器ツリー・録画機検索・ダウンロード欄は呼び出し元が変える）
        /// </summary>
        private void SetCameraIconForPOSSearchMonitor(HardwareErrorEventArgs.CameraConnectionState cameraState, int equipmentId, int cameraId)
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "SetCameraIconForPOSSearchMonitor() " + cameraState + " " + equipmentId + "/" + cameraId);
        }

        /// <summary>
        /// 再接続時の POS検索モニタの録画機・カメラアイコン: SetCameraIconForPOSSearchMonitor と同じく変えるものはない
        /// </summary>
        private void SetRecorderAndCameraIconForPOSSearchMonitor(string messageId, int equipmentId, int cameraId)
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "SetRecorderAndCameraIconForPOSSearchMonitor() " + messageId + " " + equipmentId + "/" + cameraId);
        }

        #endregion

        #region 顔照合

        /// <summary>
        /// 顔照合画面（FMWindow）を表示する: 一度作って使い回す（閉じたときのタブで開く）
        /// </summary>
        private void FM_Show()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FM_Show()");
            // A call from another thread is re-posted to the UI thread and returns at once, so the
            // window may not exist yet when that call returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(FM_Show));
                return;
            }
            try
            {
                // The window is built once, with the last remembered tab. Its Closed handler and
                // event wiring are attached only at creation, so repeated shows do not subscribe
                // twice.
                if (m_frmFm == null)
                {
                    m_frmFm = new CALRIVEX.control.GUI.MainWindow.FMWindow(_fmWinPrevTab);
                    m_frmFm.Closed += new EventHandler(FMWindow_Closed);
                    FM_SetupEvent();
                    FM_InitialSetup();
                }
                m_frmFm.Show();
                // _bFMWinShow is set after Show; knowWho_Click reads it to decide whether an
                // operation log entry is due.
                _bFMWinShow = true;
                m_frmFm.Activate();
            }
            catch (Exception ex)
            {
                // A failure is logged and not rethrown, so the caller learns of it only through
                // m_frmFm.
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FM_Show() ★起動失敗 : " + ex);
            }
        }

        /// <summary>
        /// 顔検索（画像エリアの人物メニュー）: 顔照合画面を出し、選んだ顔を画面の欄に渡す
        /// （メニュー 1→7、2→5、3→6、4→1、5→2; 1 と 2 は顔画像の欄、ほかは KnowWho の欄）
        /// </summary>
        private void knowWho_Click(System.Windows.Media.Imaging.BitmapImage img, int value,
                                   CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch.KnowWhoData data)
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "knowWho_Click()");
            // The face-matching open is logged only when the window is not already showing or has
            // been closed.
            if (!_bFMWinShow || m_frmFm == null || m_frmFm.IsClose)
            {
                OperationLogWriterLap("OPE_LOG_FORMNAME_FACEMATCHING", false, false, false);
            }
            FM_Show();
            // m_frmFm can still be null here, either because FM_Show failed or because it was
            // re-posted from another thread; in that case the image is dropped.
            if (m_frmFm == null)
            {
                return;
            }
            int pTab;
            // value is remapped to a tab number; for example, menu item 4 becomes tab 1. Anything
            // outside 1 to 5 becomes 0.
            switch (value)
            {
                case 1: pTab = 7; break;
                case 2: pTab = 5; break;
                case 3: pTab = 6; break;
                case 4: pTab = 1; break;
                case 5: pTab = 2; break;
                default: pTab = 0; break;
            }
            // Tab 0 does nothing. Tabs 1 and 2 set imgNum and imgSrc before calling SetFaceImage.
            // Every other tab passes the image and its tab number to SetKnowWhoImage.
            switch (pTab)
            {
                case 0:
                    break;
                case 1:
                case 2:
                    m_frmFm.imgNum = pTab;
                    m_frmFm.imgSrc = img;
                    m_frmFm.SetFaceImage(data);
                    break;
                default:
                    m_frmFm.SetKnowWhoImage(img, pTab, data);
                    break;
            }
        }

        #endregion

        #region プリセット

        /// <summary>
        /// プリセットコントロール設定処理
        /// </summary>
        /// <param name="areaInfo"></param>
        public void SetPresetControl(ImageAreaUC.AreaInfo areaInfo) {
            //対象がVI装置のリアルカメラの場合、プリセット欄表示
            if (areaInfo.imageInfo.iconType == "VI" && areaInfo.imageInfo.getTarget == 1) {
                // Only operators holding the preset command category get the preset, registration
                // and delete buttons moved to their preset positions and the delete button shown;
                // without it the layout is left as it is.
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRESET)) {
                    // プリセット欄の位置をプリセット、プリセット削除用に漬組
                    picSetPreset.Location = new Point(_btnPresetPointList[picSetPreset.Name].X,
                                                        _btnPresetPointList[picSetPreset.Name].Y);      // プリセットボタン再配置
                    // Positions come from _btnPresetPointList, so SavePresetButtonPoints must have
                    // run first; a missing key makes the dictionary lookup throw.
                    picRegistrationPreset.Location = new Point(_btnPresetPointList[picRegistrationPreset.Name].X,
                                                        _btnPresetPointList[picRegistrationPreset.Name].Y);     // プリセット登録ボタン再配置
                    picDeletePreset.Visible = true;                 // プリセット削除ボタンVisible=true
                }
                // This flag is set for every VI real camera, even when the delete button stays
                // hidden because the permission check failed.
                _presetDeleteVisible = true;

                // 該当カメラよりプリセット情報を取得
                OPE.EquipmentModel DeviceInfo = getEquipmentModelInfo(areaInfo.imageInfo.equipmentID);
                // A light API session is built on each call from the equipment's address, HTTP
                // port and login, and it is closed at the end of this branch.
                LibVIAPILight viapi = new LibVIAPILight();
                viapi.IPAddr = DeviceInfo.IPAddress.ToString();
                viapi.Port = (ushort)DeviceInfo.HttpPortNo;
                viapi.UserName = DeviceInfo.EquipmentLoginId;
                viapi.Password = DeviceInfo.EquipmentLoginPass;
                // Presets are loaded only when Open returns 0; on any other result the combo box
                // keeps its previous data source and the wait cursor is never set.
                if (viapi.Open() == 0) {
                    Cursor = Cursors.WaitCursor;

                    // 会社DBよりカメラ情報を取得
                    Lorvolin.Bus.Asx.Logic.AsDB.Camera cameraMan = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();

                    // VIApiにてプリセット情報を取得し、プリセットコンボボックス再描画
                    _viPresetList = viapi.PresetGet((uint)cameraMan.GetAllocID(areaInfo.imageInfo.cameraID));
                    // Binding the combo box to the same list keeps cboPreset.SelectedIndex valid
                    // as an index into _viPresetList, which the delete handler depends on.
                    cboPreset.DataSource = _viPresetList;

                    // MemoryMapよりドラッグ元プリセット情報取得し、プリセットコンボボックス初期値設定
                    String sPreset = null;
                    DragDropMemoryMap.ReadMemoryMap(ref sPreset);
                    // A null or empty value read from the memory map means nothing was dragged in,
                    // so the combo box keeps its default selection.
                    if (!String.IsNullOrEmpty(sPreset)) {
                        for (int vp = 0; vp < _viPresetList.Count; vp++) {
                            // Matching ignores case and stops at the first preset whose text
                            // equals the dragged value.
                            if (String.Compare(_viPresetList[vp].ToString(), sPreset, true) == 0) {
                                cboPreset.SelectedItem = _viPresetList[vp];
                                break;
                            }
                        }
                    }
                    Cursor = Cursors.Default;
                }
                // Close and Dispose run whether or not Open succeeded.
                viapi.Close();
                if (viapi != null) {
                    viapi.Dispose();
                    viapi = null;
                }
            } else {
                // プリセットコントロール位置初期化
                picSetPreset.Location = new Point(_btnPresetPointList[picRegistrationPreset.Name].X,
                                                        _btnPresetPointList[picRegistrationPreset.Name].Y);      // プリセットボタン再配置
                // Each button is moved to the stored position of the next one along, which closes
                // the gap left by the hidden delete button.
                picRegistrationPreset.Location = new Point(_btnPresetPointList[picDeletePreset.Name].X,
                                                        _btnPresetPointList[picDeletePreset.Name].Y);     // プリセット登録ボタン再配置

                // その他の場合はプリセット欄非表示にする
                picDeletePreset.Visible = false;                // プリセット削除ボタンVisible=false
                _presetDeleteVisible = false;
                // Rebinding to the fixed item list means a later delete click works on the
                // previous _viPresetList, because that field is not cleared here.
                cboPreset.DataSource = _cboPresetItemList;
            }
            // プリセットの場合はここでメモリマップの値を削除する
            DragDropMemoryMap.ClearMemoryMap_Preset();
        }

        /// <summary>
        /// プリセット削除押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDeletePreset_MouseClick(object sender, MouseEventArgs e) {
            // Only left clicks act; right and middle clicks are ignored.
            if (e.Button == MouseButtons.Left) {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblDeletePreset_MouseClick()");
                // プリセットが選択されている場合は処理
                if (_viPresetList != null && _viPresetList.Count != 0) {
                    try {
                        Cursor = Cursors.WaitCursor;
                        // WndMesageに渡す文字列を作成してリストの監視へポストメッセージを送る
                        string pstr = ((int)_areaMode).ToString("d");       // AreaModeを設定
                        pstr += ",";
                        // A single-area layout always sends 0 as the area, whatever _selectArea
                        // holds.
                        if (_areaMode == ImageAreaUC.AreaModeType.OneMode) {
                            pstr += "0";                                    // 1面の場合は0を設定
                        } else {
                            pstr += _selectArea.ToString("d");              // それ以外は選択されたエリアを設定
                        }
                        // This throws when nothing is selected, because SelectedIndex is then -1;
                        // the exception is rethrown after the cursor is restored.
                        PresetInfo presetinfo = (PresetInfo)_viPresetList[cboPreset.SelectedIndex];
                        pstr += ",";
                        pstr += presetinfo.PresetID.ToString();             // プリセットＩＤを設定

                        // The delete is only posted to the monitoring side here; no result is
                        // waited for.
                        allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_DELETE, pstr);
                    } catch {
                        throw;
                    } finally {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// プリセットボタンの位置を覚える（SetPresetControl が並べ替える元）
        /// </summary>
        private void SavePresetButtonPoints()
        {
            // Indexer assignment overwrites existing entries, so calling this again replaces the
            // stored positions rather than failing on duplicate keys.
            _btnPresetPointList[picSetPreset.Name] = picSetPreset.Location;
            _btnPresetPointList[picRegistrationPreset.Name] = picRegistrationPreset.Location;
            _btnPresetPointList[picDeletePreset.Name] = picDeletePreset.Location;
            // The combo's current items are copied as the fallback list for non-VI cameras.
            // Clearing first keeps repeated calls from doubling the list.
            _cboPresetItemList.Clear();
            foreach (object item in cboPreset.Items)
            {
                _cboPresetItemList.Add(item);
            }
        }

        #endregion

        #region カメラ設定ページ・魚眼

        /// <summary>
        /// プライバシーモード欄: 選択エリアにカメラがあり、カメラ制御の権限があるときだけ表示する
        /// （ワイパー欄と同じ場所。ワイパー欄を表示するときは呼ばない）
        /// </summary>
        private void SetPrivacyModeVisible()
        {
            // _areaInfo is indexed by _selectArea, so _selectArea must be a valid area index
            // whenever _areaInfo is set. A cameraID of 0 means the area has no camera.
            pnlPrivacyMode.Visible = _areaInfo != null
                && _areaInfo[_selectArea].imageInfo.cameraID != 0
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL);
        }

        /// <summary>
        /// 補正値設定の有効・無効: 選択エリアにカメラがあり、ライブで、カメラ制御の権限があるとき
        /// </summary>
        private void SetCompensationValueSettingEnable()
        {
            // These are the same checks as the privacy panel, plus a live play state. All four
            // compensation controls share the single result.
            bool enable = _areaInfo != null
                && _areaInfo[_selectArea].imageInfo.cameraID != 0
                && _playState == ImageAreaUC.PlayStateType.Live
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL);
            sliderCompensationValue.Enabled = enable;
            lblCompensationAdd.Enabled = enable;
            lblCompensationDeff.Enabled = enable;
            lblCompensationReset.Enabled = enable;
        }

        /// <summary>
        /// 選択エリアの歪み補正が有効か: ライブIPに問い合わせる（答え WM_MAIN_C_GET_DISTORTION_CORRECTION_ENABLE
        /// が _distortionCorrectionEnable に入る）。1画面はエリア 0。
        /// </summary>
        private bool GetSelectAreaDistortionCorrectionEnable()
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "GetSelectAreaDistortionCorrectionEnable()");
            // The request text is the area mode and the area joined by a comma. The method then
            // returns whatever _distortionCorrectionEnable holds once the send call has returned.
            int statusAreaNo = (_areaMode == ImageAreaUC.AreaModeType.OneMode) ? 0 : _selectArea;
            allIP_SendMessageString(WMP_MAIN_P_GET_DISTORTION_CORRECTION_ENABLE, ((int)_areaMode).ToString("d") + "," + statusAreaNo.ToString("d"));
            return _distortionCorrectionEnable;
        }

        /// <summary>
        /// 魚眼の切り出し位置の保存（WM_MAIN_P_FISHEYE_REGISTRY_WRITE）・読み込み（..._READ）をライブIPに頼む
        /// （全画面表示との切替の前後）
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public void ReadWriteFishEyeCropInfo(int msg)
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "ReadWriteFishEyeCropInfo() msg = " + msg);
            // msg is passed straight through as the window message, with no parameters.
            allIP_SendMessage(msg, 0, IntPtr.Zero);
        }

        #endregion

        #region リモートオブジェクト・パネルバー

        /// <summary>
        /// 外部からの起動確認・停止要求を受ける（HSMode か RemoteReset のとき）: IPC ポート "asmRemote" の
        /// "asmMessage"（011 の AsmRemoteObject、コンソールと同じ）
        /// </summary>
        private void SetAsmRemoteObject()
        {
            // These two instance methods become the remote check and stop callbacks.
            RegisterAsmRemoteObject(AsmRemote_Check, AsmRemote_Stop);
        }

        /// <summary>
        /// "asmRemote" の "asmMessage" を登録し、起動確認・停止要求をそれぞれの処理に渡す（MainForm_4K も使う）
        /// </summary>
        internal static void RegisterAsmRemoteObject(Lorvolin.Bus.Asx.Gui.AsmRemoteObject.AsmRemoteObject.CheckHandler check, Lorvolin.Bus.Asx.Gui.AsmRemoteObject.AsmRemoteObject.StopHandler stop)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "SetAsmRemoteObject()");
            try
            {
                // Any channel already registered under this name is unregistered first, so a
                // second registration does not fail on a duplicate channel name.
                System.Runtime.Remoting.Channels.IChannel regChannel = System.Runtime.Remoting.Channels.ChannelServices.GetChannel("asmRemoteServer");
                if (regChannel != null)
                {
                    System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(regChannel);
                }
                // The server channel is named asmRemoteServer and listens on the IPC port
                // asmRemote. It is registered with ensureSecurity set to true.
                System.Runtime.Remoting.Channels.Ipc.IpcServerChannel serverChannel = new System.Runtime.Remoting.Channels.Ipc.IpcServerChannel("asmRemoteServer", "asmRemote");
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(serverChannel, true);
                // Both handlers are attached before the object is published under asmMessage and
                // before the channel starts listening.
                Lorvolin.Bus.Asx.Gui.AsmRemoteObject.AsmRemoteObject msg = new Lorvolin.Bus.Asx.Gui.AsmRemoteObject.AsmRemoteObject();
                msg.Check += check;
                msg.Stop += stop;
                System.Runtime.Remoting.RemotingServices.Marshal(msg, "asmMessage");
                serverChannel.StartListening(null);
            }
            catch (Exception e)
            {
                // Any failure is only logged, and the application runs on without the remote
                // endpoint.
                APLog.Print("MainForm", APLog.LogLevel.Debug, "SetAsmRemoteObject() ★登録失敗 ex=" + e.ToString());
            }
        }

        /// <summary>起動確認: 動いている（設定画面はない）</summary>
        private int AsmRemote_Check()
        {
            return 0;
        }

        /// <summary>停止要求: リモート停止として (確認なし、次回起動のため状態を保存) メイン画面を閉じる</summary>
        private int AsmRemote_Stop()
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "AsmRemote_Stop()");
            // The stop flag is set so that it is already in place when Close runs. Close is posted
            // with BeginInvoke because the remote call arrives off the UI thread, and 0 is
            // returned before the form actually closes.
            _hsStopFlag = true;
            this.BeginInvoke(new MethodInvoker(this.Close));
            return 0;
        }

        /// <summary>
        /// パネルバー（コントロールパネル・操作パネルの開閉）を前回の状態にする: 開いたときの大きさを覚え、
        /// 閉じていたものは閉じる
        /// </summary>
        private void SetPanelBar()
        {
            // The open sizes are measured from the current layout before any panel is closed, so a
            // later reopen has the full size to restore.
            _controlPanelOpenWidth = tlpControl.Width;
            _controlPanelCloseWidth = picpnlVerticalBar.Width;
            _operationPanelOpenHeight = tlpOparation.Height;
            _operationPanelCloseHeight = picpnlClossBar.Height;
            if (_tlpControlPanelCloseFlg)
            {
                SetControlPanelClose(true);
            }
            if (_tlpOperationPanelCloseFlg)
            {
                SetOperationPanelClose(true);
            }
        }

        /// <summary>
        /// ネットワークエラー通知（ErrorEventManager のイベント）
        /// </summary>
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {
            // Only the event arguments are forwarded, to the overload that does the work.
            NetworkErrorEventHandler(e);
        }

        #endregion
        #region 再生（タイムラインの日時指定・POS のジャンプ）

        /// <summary>
        /// タイムラインの「この日時へ」: 選択エリアのカメラを指定日時から再生する（かんたん再生の時刻検索と
        /// 同じ検索再生メッセージ 0x2f "年,月,日,時,分,秒,ミリ秒,SD"、続けて再生開始 0x859）。日時は
        /// タイムラインの表示範囲の終わりの 3 秒前までに収める。
        /// </summary>
        /// <param name="gmtTime">行先時刻（UTC）</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="summerTime">サマータイム</param>
        private void PlayControl_GoToDate(DateTime gmtTime, int timeZone, bool summerTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "PlayControl_GoToDate()");
            try
            {
                // DisposeDataMode stays true until the finally block, so it covers the whole jump
                // even if a step throws.
                _cu950ControllerEventManager.DisposeDataMode = true;
                this.Cursor = Cursors.WaitCursor;
                // The control timer and the report-form playback are stopped before the search
                // play message is posted.
                StopControlTimer();
                StopImageAreaReportEntry();

                AsDateTime time = new AsDateTime(gmtTime, timeZone, summerTime);
                // A target within 3 seconds of the timeline's display end, or past it, is pulled
                // back to the end minus 3 seconds. For example, with an end of 12:00:00, a request
                // for 11:59:58 becomes 11:59:57.
                if (TLControl.DisplayEndDateTime - time.LocalTime <= new TimeSpan(0, 0, 3))
                {
                    time = new AsDateTime(TLControl.DisplayEndDateTime.AddSeconds(-3));
                }
                DateTime local = time.LocalTime;
                // The fields are written without padding, so a month of 3 appears as 3. The
                // trailing 0 fills the SD field of the search message.
                string datetime = local.Year + "," + local.Month + "," + local.Day + "," + local.Hour + "," + local.Minute + ","
                                  + local.Second + "," + local.Millisecond + ",0";
                // The SD display mode is set to live and _playState to Play before the search
                // message goes out.
                SetDisplaySdPlayMode(SdSearchStatus.Live);
                _playState = ImageAreaUC.PlayStateType.Play;
                allIP_SendMessageString(WMP_MAIN_P_EASY_SEARCH_PLAY, datetime);
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                // _goToDateTime keeps the local target time, and _displayGoToDateFlg marks the
                // jump as pending.
                _goToDateTime = local;
                _displayGoToDateFlg = true;
            }
            finally
            {
                _cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// POS検索モニタ表示中のジャンプ: POS一覧の再生を、その一覧のジャンプ間隔だけ進める
        /// </summary>
        private void JumpForPOS(object sender, MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "JumpForPOS()");
            if (_aeSearchForPos != null)
            {
                // The list performs the jump with its own interval. Nothing happens when no POS
                // list was built.
                _aeSearchForPos.Jump(null, null);
            }
        }

        /// <summary>
        /// POS検索モニタ表示中の逆ジャンプ
        /// </summary>
        private void ReverseJumpForPOS(object sender, MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "ReverseJumpForPOS()");
            if (_aeSearchForPos != null)
            {
                _aeSearchForPos.ReverseJump(null, null);
            }
        }

        #endregion

        #region PC 自動再起動

        /// <summary>
        /// PC 自動再起動のタイマを始める（PcAutoReboot_Mode が毎日・毎週・毎月で、時刻が一日の範囲内のとき）
        /// </summary>
        private void StartAutoRebootTimer()
        {
            // A mode outside AUTOREBOOT_MODE_EVERYDAY to AUTOREBOOT_MODE_MONTHLY means no auto
            // reboot, and no timer is created.
            int mode = ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode");
            if (mode < AUTOREBOOT_MODE_EVERYDAY || mode > AUTOREBOOT_MODE_MONTHLY)
            {
                return;
            }
            try
            {
                // The time is parsed with the invariant culture, so 03:30 gives 210 total minutes.
                // That value must lie in the half-open range from AUTOREBOOT_RANGE_MIN up to
                // AUTOREBOOT_RANGE_MAX.
                TimeSpan rebootTime = TimeSpan.Parse(ConstantManager.Instance.GetAsString("PcAutoReboot_Time"), System.Globalization.CultureInfo.InvariantCulture);
                if (rebootTime.TotalMinutes >= AUTOREBOOT_RANGE_MIN && rebootTime.TotalMinutes < AUTOREBOOT_RANGE_MAX)
                {
                    // The first reboot moment comes from MainWindowJobs. The timer only polls at
                    // AUTOREBOOT_TIMER_INTERVAL and compares the clock against that moment.
                    _rebootDateTime = MainWindowJobs.GetRebootDateTime();
                    _autoRebootTimer = new Timer();
                    _autoRebootTimer.Interval = AUTOREBOOT_TIMER_INTERVAL;
                    _autoRebootTimer.Tick += new EventHandler(AutoRebootTimer_Tick);
                    _autoRebootTimer.Start();
                }
            }
            catch (FormatException ex)
            {
                // A malformed time string is logged and no timer is started.
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "StartAutoRebootTimer() " + ex.Message);
            }
        }

        /// <summary>
        /// 再起動の日時になったら再起動する（ダウンロード・検索中なら次の日時へ延ばす）
        /// </summary>
        private void AutoRebootTimer_Tick(object sender, EventArgs e)
        {
            // Ticks that arrive before the target time return at once.
            if (_rebootDateTime > DateTime.Now)
            {
                return;
            }
            // The timer is stopped before the checks so no further tick fires while the decision
            // runs. It is restarted only when the reboot is postponed.
            _autoRebootTimer.Stop();
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AutoRebootTimer_Tick() reboot at " + _rebootDateTime);
            // A download in the main form, in the POS list, or one reported by CheckDownloadState
            // moves the reboot to the next scheduled time instead of rebooting now.
            if (_flgDownloadForm || IsDownloadingFormForPos() || CheckDownloadState())
            {
                _rebootDateTime = MainWindowJobs.GetNextRebootDateTime(_rebootDateTime);
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AutoRebootTimer_Tick() downloading, next = " + _rebootDateTime);
                _autoRebootTimer.Start();
                return;
            }
            CloseAndShutdown(ClosedOperationType.SystemRestart);
        }

        /// <summary>
        /// メイン画面を閉じ（FormClosing/FormClosed の終了処理）、そのあと PC を再起動・シャットダウンする
        /// （052 ShutdownManagement）
        /// </summary>
        private void CloseAndShutdown(ClosedOperationType operation)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "CloseAndShutdown() " + operation);
            // _frmClosingFlg and the closed-operation type are set before Close runs.
            _frmClosingFlg = true;
            ShutdownManagement.Instance.ClosedOperation = operation;
            // The handler is attached before Close, so ShutdownManagement starts only when
            // FormClosed fires, after the form's own closing work.
            this.FormClosed += (s, e) => ShutdownManagement.Instance.Start(true);
            this.Close();
        }

        #endregion

        #region CU-950 コントローラ（カメラ・グループ・シーケンスの選択、ワイパー）

        /// <summary>
        /// CU-950 のカメラ選択: 番号のカメラ（コントローラ番号、ユーザのライブ権限で許されたもの）を
        /// 1画面でライブする
        /// </summary>
        public void CuController_CameraSelect(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "CuController_CameraSelect() number = " + e.Number);
            // An unknown number, or a camera outside the user's enabled cameras, returns before
            // any state changes.
            OPE.CameraModel camera = GetControllerCamera(e.Number);
            if (camera == null)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                _cu950ControllerEventManager.DisposeDataMode = true;
                StopControlTimer();
                StopImageAreaReportEntry();
                // Both group IDs are reset to 0 and _lastGroupID is cleared, so the single camera
                // is not treated as part of a group.
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;
                // On control panel pages 2 and 3, the mic return handler runs first to leave that
                // page.
                if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                {
                    picMicReturn_MouseClick(null, null);
                }
                SetDisplaySdPlayMode(SdSearchStatus.NotExitSdMode);
                // 選んだカメラは 1画面の左上に出す
                if (_areaMode != ImageAreaUC.AreaModeType.OneMode)
                {
                    // A multi-area layout is switched to one area by running the one-area menu
                    // handler, so the same layout code runs as for a menu click.
                    mnuStrokesSwitch_Click(mnuStrokesSwitch1, EventArgs.Empty);
                }
                // The live start targets the selected area, so _selectArea must be set to 0 before
                // it.
                _selectArea = 0;
                StartControllerCameraLive(camera);
            }
            finally
            {
                _cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// CU-950 のカメラ▲▼: 選択エリアのカメラからコントローラ番号の順（逆順）に次のカメラを選択エリアでライブする
        /// </summary>
        public void CuController_CameraSwitching(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                // With JudgmentFlag false, the controller event manager ignores keys while the
                // switch runs; the finally block sets it back even on the early return.
                _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                // The up key searches forward through controller numbers; any other code searches
                // in reverse.
                ControllerCollection.SearchDirection direction = (e.Code == Cu950Function.CameraSelectUp)
                    ? ControllerCollection.SearchDirection.Forward : ControllerCollection.SearchDirection.Reverse;
                // The search starts from the camera in the selected area. Unlike camera select,
                // the layout and the group IDs are kept.
                int number = ControllerCollection.Instance.Search(_areaInfo[_selectArea].imageInfo.cameraID, direction);
                OPE.CameraModel camera = GetControllerCamera(number);
                if (camera == null)
                {
                    return;
                }
                StopImageAreaReportEntry();
                SetDisplaySdPlayMode(SdSearchStatus.NotExitSdMode);
                StartControllerCameraLive(camera);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// CU-950 のグループ選択: 番号のグループ（コントローラ番号）をグループ一覧から始める
        /// </summary>
        public void CuController_GroupSelect(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "CuController_GroupSelect() number = " + e.Number);
            OPE.CameraGroupModel group = null;
            // A nonzero return code or a null group means the number is not assigned, and nothing
            // happens.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerGroupInfo(e.Number, ref group) != 0 || group == null)
            {
                return;
            }
            // StartMonitorGroup takes no argument, so the chosen group is passed to it through
            // _startGroupSeq, set just before the call.
            _startGroupSeq = group.GroupSeq;
            StartMonitorGroup();
        }

        /// <summary>
        /// CU-950 のシーケンス選択: 番号のシーケンス（コントローラ番号）をシーケンス一覧で選んで始める
        /// </summary>
        public void CuController_SequenceSelect(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "CuController_SequenceSelect() number = " + e.Number);
            OPE.SequenceListModel sequence = null;
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerSequenceInfo(e.Number, ref sequence) != 0 || sequence == null)
            {
                return;
            }
            // The loop is bounded by both lists and relies on combo item i matching
            // _sequenceListModel[i]. The first match is selected and started as if its start
            // button had been clicked; no match does nothing.
            for (int i = 0; i < _sequenceListModel.Count && i < cboSequenceSelection.Items.Count; i++)
            {
                if (_sequenceListModel[i].SequenceSeq == sequence.SequenceSeq)
                {
                    cboSequenceSelection.SelectedIndex = i;
                    picSequenceStart_MouseClick(null, null);
                    return;
                }
            }
        }

        /// <summary>
        /// コントローラ番号のカメラ（ユーザのライブ権限で許されたものだけ、なければ null）
        /// </summary>
        private static OPE.CameraModel GetControllerCamera(int number)
        {
            OPE.CameraModel camera = null;
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerCameraInfo(number, ref camera) != 0 || camera == null)
            {
                return null;
            }
            // Only the camera ID is checked against the partition here, not the equipment ID.
            if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.CAMERA_LIST_KEY, camera.CameraId))
            {
                return null;
            }
            return camera;
        }

        /// <summary>
        /// コントローラで選んだカメラを選択エリアでライブする（機器ツリーのクリックと同じ）
        /// </summary>
        private void StartControllerCameraLive(OPE.CameraModel camera)
        {
            // A camera whose equipment cannot be found is not started.
            OPE.EquipmentModel equipment = getEquipmentModelInfo(camera.EquipmentId);
            if (equipment == null)
            {
                return;
            }
            // EquipmentsLive receives the same arguments a tree click would pass, so the
            // controller and tree paths share one live start.
            EquipmentsLive(camera.CameraId, camera.ChannelId, equipment.EquipmentId, equipment.EquipmentName, equipment.EquipmentType, camera.CameraName);
            popupMsgSendToBack();
            // The refresh message carries _procNumber. Popups are pushed behind during the refresh
            // and raised again after it.
            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
            popupMsgBringToFront();
            OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", equipment.EquipmentId, camera.CameraId);
            imageArea_AreaModeChange(_areaMode);
            // Timeline data is requested from one day before DisplayDate to one second before two
            // days after it. With DisplayDate at midnight, that covers the previous day through
            // the end of the next day.
            StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
        }

        /// <summary>
        /// Starts the wiper of the selected camera from the controller.
        /// </summary>	
        public void picWiperOnForController(Object sender, Cu950KeyEventArgs e)
        {
            // Unlike the click handlers, this controller path does not check the cropping mode. It
            // does check wiper capability instead.
            if (this._playState == ImageAreaUC.PlayStateType.Live)
            {
                // Camera info is looked up fresh through the permission controller on each key
                // press.
                CommandInfo commandInfo;
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

                OPE.CameraModel cameraModel;
                bool wiperButtomFlag = false;
                // The wiper is used only when camera info is available, a camera is assigned to
                // the selected area, and that camera has the capability: a pan-tilt unit for a
                // camera, or a catalog/version check for a DVR.
                if (commandInfo != null &&
                    this._areaInfo[this._selectArea].imageInfo.cameraID != 0 &&
                    commandInfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;
                    // Equipment of any type other than Recorder or Camera never gets the wiper,
                    // because wiperButtomFlag stays false.
                    cameraInfo.GetCameraInfo(this._areaInfo[this._selectArea].imageInfo.cameraID, out cameraModel);
                    if (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)DBEquipmentType.Recorder)
                    {
                        if (cameraModel.PanTiltType == PAN_TILT_UNIT)
                        {
                            wiperButtomFlag = true;
                        }
                    }
                    else if (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)DBEquipmentType.Camera)
                    {
                        wiperButtomFlag = CapabilityInfoCommon.CheckWiperFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);
                    }
                }

                if (wiperButtomFlag == true)
                {
                    try
                    {
                        // The message text is the area mode, the area and the wiper mode, joined
                        // by commas, with area 0 in a one-area layout. For example, area 3 with
                        // wiper index 2 gives the mode number, then 3, then 2.
                        string str = this._areaMode.ToString("d", null) + ",";
                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            str = str + "0";
                        }
                        else
                        {
                            str = str + this._selectArea.ToString("d", null);
                        }

                        // Cu950のイベントを無視する
                        this._cu950ControllerEventManager.JudgmentFlag = false;

                        Cursor = Cursors.WaitCursor;
                        int mode = 0;
                        // The wiper mode equals cboWiper.SelectedIndex for indexes 0 to 3. Any
                        // other index, such as -1 when nothing is selected, leaves the mode at 0.
                        switch (this.cboWiper.SelectedIndex)
                        {
                            case 0:
                                mode = 0;
                                break;
                            case 1:
                                mode = 1;
                                break;
                            case 2:
                                mode = 2;
                                break;
                            case 3:
                                mode = 3;
                                break;
                        }
                        str = str + ",";
                        str = str + mode.ToString("d", null);
                        this.allIP_SendMessageString(WMP_MAIN_P_WIPER_ON, str);
                        // The log key has mode + 1 appended, so mode 0 is logged with the suffix
                        // 1.
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_ON" + (mode + 1).ToString("d", null), true, true, false);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
                else if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    // A camera without a wiper falls back to picCloseAux4OffForController, but
                    // only when the VideoTecMode setting is 1.
                    this.picCloseAux4OffForController(sender, e);
                }
            }
        }

        /// <summary>
        /// Stops the wiper of the selected camera from the controller.
        /// </summary>	
        public void picWiperOffForController(Object sender, Cu950KeyEventArgs e)
        {
            // Outside live playback the key is ignored.
            if (this._playState == ImageAreaUC.PlayStateType.Live)
            {
                CommandInfo commandInfo;
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

                OPE.CameraModel cameraModel;
                bool wiperButtomFlag = false;
                // The capability test is the same as in the wiper-on handler. Without a wiper
                // nothing is sent, and unlike wiper on there is no fallback path.
                if (commandInfo != null &&
                    this._areaInfo[this._selectArea].imageInfo.cameraID != 0 &&
                    commandInfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;
                    cameraInfo.GetCameraInfo(this._areaInfo[this._selectArea].imageInfo.cameraID, out cameraModel);
                    if (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)DBEquipmentType.Recorder)
                    {
                        if (cameraModel.PanTiltType == PAN_TILT_UNIT)
                        {
                            wiperButtomFlag = true;
                        }
                    }
                    else if (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)DBEquipmentType.Camera)
                    {
                        wiperButtomFlag = CapabilityInfoCommon.CheckWiperFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);
                    }
                }

                if (wiperButtomFlag == true)
                {
                    try
                    {
                        // The stop message carries only the area mode and the area; no wiper mode
                        // is sent.
                        string str = this._areaMode.ToString("d", null) + ",";
                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            str = str + "0";
                        }
                        else
                        {
                            str = str + this._selectArea.ToString("d", null);
                        }

                        // Cu950のイベントを無視する
                        this._cu950ControllerEventManager.JudgmentFlag = false;

                        Cursor = Cursors.WaitCursor;
                        this.allIP_SendMessageString(WMP_MAIN_P_WIPER_OFF, str);
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_OFF", true, true, false);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        #endregion
    }
}
