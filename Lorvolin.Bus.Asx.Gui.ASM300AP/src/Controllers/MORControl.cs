/*
 * Runs the PC-MOR mode of the main operation screen and a progress dialog for background work.
 * MORControl is built from the owning OperationContent and the shared OperationContentData, and
 * Init then supplies the LiveIP assistant; its methods read and write flags in the shared data,
 * send notifications through LiveIP_Assist.WcfCtl, and enable, disable or hide toolbar, menu and
 * flyout controls to match the PC-MOR state. RebootProgressControl pairs a BackgroundWorker with a
 * ProgressSetting dialog. RunWorkerStart launches the worker and shows the dialog, ReportProgress
 * drives the bar, and a completion that was not cancelled closes it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using static Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvCroppingNtyData;
using static Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvHddCommandNtyData;
using static Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvMorPcNtyData;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using CommandType = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvHddCommandNtyData.CommandType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// Methods that notify the live-view process use LiveIP_Assist, which only Init assigns here,
    /// so Init has to run before them.
    /// </summary>
    public class MORControl : WcfCall
    {
        /// <summary>
        /// 設備間で共通のデータクラス
        /// </summary>
        OperationContentData _G;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="operationContentData">設備間で共通のデータクラス</param>
        public MORControl(object owner, object operationContentData)
            : base(null, null, null)
        {
            // Both casts throw InvalidCastException if the caller passes any other type.
            _owner = (OperationContent)owner;
            _G = (OperationContentData)operationContentData;
            // Starts the three error-message display flags, keyed 0 to 2, at false in the shared
            // data.
            _G._morErrorMessageDisplayEnable.Add(0, false);
            _G._morErrorMessageDisplayEnable.Add(1, false);
            _G._morErrorMessageDisplayEnable.Add(2, false);
        }
        //コンポーネント初期化メソッド
        public void Init(object owner, LiveIpProcessAssistant liveIP_Assist, bool reboot)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "CameraControl.Init");
            //コンポーネント初期化
            _owner = (OperationContent)owner;
            // LiveIP_Assist and ClientWcfCtlDic are inherited from WcfCall, since this class does
            // not declare them.
            LiveIP_Assist = liveIP_Assist;
            ClientWcfCtlDic = liveIP_Assist.WcfCtl;
        }
        #region PC-MOR設定メソッド

        /// <summary>
        /// PC-MOR設定時の処理
        /// </summary>
        /// <param name="sw">True：PC-MORオン、False：PC-MOR解除</param>
        public void mnuPCMOR_CheckedChanged(bool sw)
        {
            APLog.Print("OperationContent", APLog.LogLevel.TRACE, "mnuPCMOR_CheckedChanged() : Checked" + sw);

            // The flag is written to shared data before any notification is sent, so it holds the
            // requested state even if a later call throws.
            _G._pcMorCheckFlag = sw;

            // GetWindow returns null when the owner has no window, and the as-cast gives null for
            // any window that is not a MasterWindow, so both later uses check for null.
            var masterWindow = Window.GetWindow(_owner) as MasterWindow;

            if (_G._pcMorCheckFlag)
            {
                // The check is true when the current layout shows more screens than PC-MOR allows.
                // For example, 9 screens with PcMorMaxScreen 4 gives 4 < 9, so strokes are
                // switched for Area1 and the current area mode is applied again.
                if (PCMORComponent.Instance.PcMorMaxScreen <
                    _owner.displayControl.AreaModeToScreenCnt(_G._areaMode))
                {
                    _owner.displayControl.mnuStrokesSwitch(AreaModeType.Area1, true);
                    _owner.displayControl.imageArea_AreaModeChange(_G._areaMode);


                    // HDD時に退避再生が動作している場合は
                    // 現在ファイルにして戻る
                    if (_G.PlayState != PlayStateType.REPLAYING ||
                        _G._areaInfo[_G._selectArea].imageInfo.equipmentType != 1)
                    {
                        // This command is sent unless the player is replaying and the selected
                        // area's equipment type is 1. IParam stays IntPtr.Zero, so the command
                        // carries no payload.
                        var data = new SvHddCommandNtyData();
                        data.IParam = IntPtr.Zero;
                        LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.HddHistoryToNow, data.IParam);
                    }
                }

                // HDD時に退避再生が動作している場合は現在ファイルにして戻る
                // インターネットミラー or モバイルミラーの場合は現在ファイルにして戻る
                if ((_G.PlayState != PlayStateType.REPLAYING && _G._playMode == 2) ||
                    _G._playMode == 3 ||
                    _G._playMode == 4)
                {
                    // Play modes 3 and 4 always close HDD playback, while mode 2 closes it only
                    // when the player is not replaying. For example, _playMode 2 with PlayState
                    // REPLAYING sends nothing here.
                    var data = new SvHddCommandNtyData();
                    data.IParam = IntPtr.Zero;
                    LiveIP_Assist.WcfCtl.HddCommandNty(CommandType.HddClose, data.IParam);
                }

                // The live-view process is told that PC-MOR is on only after any playback commands
                // above have been sent.
                var morPcData = new SvMorPcNtyData();
                morPcData.pcMorFlag = true;
                LiveIP_Assist.WcfCtl.MorPcNty(MorPcType.PcMorFlag, morPcData);
                
                // Full screen stays disabled while PC-MOR is on, and the off branch enables it
                // again.
                _owner.ToolbarFullScreen.IsEnabled = false;
                if (masterWindow != null) masterWindow.menuFlyout.FullScreenButton.IsEnabled = false;

                CommonControlEvent.OperationLogWriterLap("OPE_LOG_PC_MOR_ON", false, false, false, _owner._commonData);
            }
            else
            {
                // Turning PC-MOR off notifies the live-view process first and resets cropping
                // after that.
                var data = new SvMorPcNtyData();
                data.pcMorFlag = false;
                LiveIP_Assist.WcfCtl.MorPcNty(MorPcType.PcMorFlag, data);

                // The screen crop message "0" is sent only when the display method is not
                // dot-by-dot.
                if (RegistryAssistant.Instance.ImageDisplayMethod != RegistryAssistant.ImageDisplayMethodType.DotByDot)
                {
                    var dataCrop = new SvCroppingNtyData();
                    dataCrop.msgdata = "0";
                    LiveIP_Assist.WcfCtl.CroppingNty(CroppingAreaType.Screen, dataCrop.msgdata);
                }

                _owner.ToolbarFullScreen.IsEnabled = true;
                if (masterWindow != null) masterWindow.menuFlyout.FullScreenButton.IsEnabled = true;

                CommonControlEvent.OperationLogWriterLap("OPE_LOG_PC_MOR_OFF", false, false, false, _owner._commonData);
            }
        }


        #endregion


        #region PC-MOR時のコントローラの有効無効処理

        /// <summary>
        /// PC-MOR時にメイン画面のコントローラ有効無効設定する処理
        /// </summary>
        /// <param name="pcMorState">PC-MORの状態</param>
        public void SetControlEnableFromPCMORState(int pcMorState)
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "SetPCMORMenuEnable() PC-MOR State：" + pcMorState);

            // States 0 and 1 disable the cropping and fish-eye buttons, and also enhancement when
            // that option is licensed. State -1 recalculates the raised area, and any other value
            // changes nothing. No branch here enables the buttons again.
            switch (pcMorState)
            {
                case 0:     //Ange（１画面に指定台数以下）
                case 1:     //Stroke（画面台数は関係なし）
                    _owner.ToolbarCropping01.IsEnabled = false;
                    _owner.ToolbarCropping05.IsEnabled = false;
                    _owner.ToolbarFishEyeButton.IsEnabled = false;

                    if (ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.HDVisibilityEnhancement))
                        _owner.commonControl.ChangeEnhancementEnable(false, _G._areaMode, _G._selectArea);

                    break;
                case -1:    //PC-MOR用切り抜き表示を他プログラムで使用中（終了したら元に戻す）
                    _owner.displayControl.ChangeRaiseNumberOfArea(_G._areaMode, _G._selectArea);
                    break;
                default:
                    break;
            }
        }
        #endregion



        #region PC-MOR選択メソッド

        /// <summary>
        /// PC-MORボタンを押下した際の動作
        /// </summary>
        public void SetPCMORMenuEnable()
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "SetPCMORMenuEnable()");

            // If the option is unlicensed or the pcMor permission is missing, the flyout items
            // keep the visibility they already had.
            if (ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.PcMOR) &&
            PermissionController.Instance.QueryCommandCategory("pcMor"))
            {
                // The items are shown only when the layout fits the limit, fish-eye mode is 0,
                // _judgeCroppingMode is -1 and enhancement was not last sent on. Equality passes,
                // so 4 screens with a limit of 4 shows them and 5 hides them. The MainWindow casts
                // throw if the main window is not a MasterWindow.
                if (_owner.displayControl.AreaModeToScreenCnt(_G._areaMode) <= PCMORComponent.Instance.PcMorMaxScreen &&
                    _G._fishEyeMode == 0 &&
                    _owner._commonData._judgeCroppingMode == -1 &&
                    !VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
                {
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.Visibility
                        = System.Windows.Visibility.Visible;
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.MorText.Visibility
                        = System.Windows.Visibility.Visible;
                }
                else
                {
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.Visibility
                        = System.Windows.Visibility.Collapsed;
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.MorText.Visibility
                        = System.Windows.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 全てのLiveIPがPC-MORモード中か否かを判定する
        /// </summary>
        /// <returns>全てのLiveIPがPC-MORモード中：true、否：false</returns>
        public bool JudgeAllLiveIPPCMORMode()
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "JudgeAllLiveIPPCMORMode()");
            // 自分がFullScreenモードならWCFによる判定は行わず、内部判定のみ
            if (!_G._flgFullScreenForm)
            {
                // A WCF call is made only when this window is not full screen.
                var ret = LiveIP_Assist.WcfCtl.JudgePcMorModeReq();
                // Only a true reply is stored, so a false reply leaves the cached value. Once
                // _judgePcMorMode is true, this method keeps returning true until other code
                // clears it.
                if (ret)
                {
                    _G._judgePcMorMode = ret;
                }
            }

            // In full-screen mode this is the cached value, returned without any WCF call.
            return _G._judgePcMorMode;
        }
        #endregion


        #region MOR敷地入力枠設定呼び出し元へ画面の状態を戻す

        /// <summary>
        /// MOR敷地入力枠設定から呼び出し元へ画面の状態を戻す
        /// </summary>
        public void ReturnMainFormFromPcMorRectEditForm()
        {
            // The MOR edit grid is hidden before the main view is rebuilt.
            _owner.MORGrid.Visibility = System.Windows.Visibility.Collapsed;

            // PrevAreaMode is saved here and written back at the end, so anything the redisplay
            // calls in between write to it is discarded.
            AreaModeType prevMode = _owner.displayControl.PrevAreaMode;
            // A CameraId of 0 skips the live redisplay, leaving only the raised-area, popup and
            // resize steps.
            if (_owner.PcMorRectEditControl.CameraId != 0)
            {
                // 最新画像（ライブ）に移行させる
                _owner.commonControl.SetDisplaySdPlayMode(Logic.Equipments.SdSearchStatus.Live);

                // LIVE映像のIDで再表示させる
                int equipmentID = DisplayControl.GetEquipmentID(_owner.PcMorRectEditControl.CameraId);
                // The equipment and camera records are looked up from the edit form's CameraId.
                // GetCameraInfo fills cameraData by ref before EquipmentsLive shows that camera
                // live.
                var equipmentData = _owner.displayControl.getEquipmentModelInfo(equipmentID);
                var cameraData = new Logic.DataModel.OperationDataModel.CameraModel();
                Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_owner.PcMorRectEditControl.CameraId, ref cameraData);
                int cameraCh = DisplayControl.GetCameraCh(_owner.PcMorRectEditControl.CameraId);
                _owner.displayControl.EquipmentsLive(cameraData.CameraId, cameraCh, equipmentData.EquipmentId, equipmentData.EquipmentName, equipmentData.EquipmentType, cameraData.CameraName);
                _owner.displayControl.imageArea_AreaClick();
                // The area click and area mode change run after EquipmentsLive, so the layout is
                // applied to the camera just shown.
                _owner.displayControl.imageArea_AreaModeChange(_G._areaMode);
            }

            _owner.displayControl.ChangeRaiseNumberOfArea(_G._areaMode, _G._selectArea);

            // The popup message is sent to the back for the resize and then brought to the front
            // again.
            _owner.displayControl.popupMsgSendToBack();
            _owner.displayControl.liveMainFormIP_resize();
            _owner.displayControl.popupMsgBringToFront();

            _owner.displayControl.PrevAreaMode = prevMode;
        }
        #endregion


        #region MOR敷地入力枠設定もしくはMOR無効な映像を表示している場合は監視メンバーリストの操作を制限する

        /// <summary>
        /// MOR敷地入力枠設定画面の操作可否を切り替える
        /// </summary>
        /// <param name="morEnable">操作可能：true、操作不可：false</param>
        public void SetMORRRectEditMonitorMode(bool morEnable)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SetMORRRectEditMonitorMode() enable = " + morEnable);

            // The one flag drives the main-screen panels and the MasterWindow navigation buttons,
            // so false locks navigation while the MOR edit screen is active.
            _owner.MenuPanelGrid.IsEnabled = morEnable;
            _owner.ToolBarGrid.IsEnabled = morEnable;
            _owner.ControlPanelArea.IsEnabled = morEnable;
            ((MasterWindow)Application.Current.MainWindow).MenuButton.IsEnabled = morEnable;
            ((MasterWindow)Application.Current.MainWindow).LiveButton.IsEnabled = morEnable;
            ((MasterWindow)Application.Current.MainWindow).MapButton.IsEnabled = morEnable;
            ((MasterWindow)Application.Current.MainWindow).SearchButton.IsEnabled = morEnable;
            ((MasterWindow)Application.Current.MainWindow).SettingButton.IsEnabled = morEnable;

            //MOR画面から他メニュー遷移時は強制的に強調、リアルタイム輝度スポット設定画面を閉じる
            if (!morEnable && ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.HDVisibilityEnhancement))
            {
                // When locking with the enhancement option licensed, any open enhancement windows
                // are closed. Each Closed handler is detached before Close, so the window's own
                // close handler does not run.
                if (_owner.visibilityEnhancementControl != null && _owner.visibilityEnhancementControl._ieSelectForm != null)
                {
                    _owner.visibilityEnhancementControl.Closed -= _owner.visibilityEnhancementControl.VisibilityEnhancementSelect_Closed;
                    _owner.visibilityEnhancementControl.Close();
                    _owner.visibilityEnhancementControl = null;
                }

                // This check reads the field after the block above, so it is skipped whenever that
                // block has just set visibilityEnhancementControl to null.
                if (_owner.visibilityEnhancementControl != null && _owner.visibilityEnhancementControl._ieForm != null)
                {
                    _owner.visibilityEnhancementControl._ieForm.Closed -= _owner.visibilityEnhancementControl.VisibilityEnhancement_Closed;
                    _owner.visibilityEnhancementControl._ieForm.Close();
                    _owner.visibilityEnhancementControl._ieForm = null;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// A non-null _progress marks a running dialog, and each of RunWorkerStart, the completion
    /// handler and ProgressClose reads or resets it.
    /// </summary>
    public class RebootProgressControl : System.Windows.Forms.Form
    {
        public ProgressSetting _progress;
        /// <summary>
        /// The worker is public and this class attaches no DoWork handler, so the work it runs
        /// comes from whatever handler other code attaches to _bw.
        /// </summary>
        public BackgroundWorker _bw = new BackgroundWorker();

        public RebootProgressControl()
        {
            // BackgroundWorker.ReportProgress throws InvalidOperationException unless
            // WorkerReportsProgress is true, so this setting is what makes ReportProgress usable.
            _bw.WorkerReportsProgress = true;
            _bw.WorkerSupportsCancellation = true;
            _bw.ProgressChanged += ProgressChanged;
            _bw.RunWorkerCompleted += RunWorkerCompleted;
        }

        public void ReportProgress(int count)
        {
            _bw.ReportProgress(count);
        }

        public void RunWorkerStart(string title, string caption)
        {
            // A second start while a dialog is open is ignored.
            if (_progress != null) return;

            // The worker starts before _progress is assigned, so any progress reported in that gap
            // is dropped by the null check in ProgressChanged.
            _bw.RunWorkerAsync();

            _progress = new ProgressSetting();
            _progress.ShowDialogProgressBar((MasterWindow)Application.Current.MainWindow, title
                , caption, true);
        }

        /// <summary>
        /// 完了処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数。</param>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "ControllerInnerGroupNumber._wpd_RunWorkerCompleted()");
            // A cancelled run with no error shows the save-canceled message and returns with the
            // dialog still open. A cancelled run that has an error rethrows it in this handler.
            if (e.Cancelled)
            {
                if (e.Error == null)
                {
                    MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SAVE_CANCELED,
                        SettingMessageResource.COM_MSG_CAPTION_SAVE_CANCELED,
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information,
                        System.Windows.MessageBoxResult.OK, System.Windows.MessageBoxOptions.None);
                    return;
                }
                else
                {
                    throw e.Error;
                }
            }

            // A run that was not cancelled, with or without an error, closes the dialog and clears
            // _progress, so RunWorkerStart can run again.
            if (_progress != null)
            {
                _progress.CloseProgressBar();
                _progress = null;
            }
        }
        /// <summary>
        /// 進捗状況の変更を通知するイベント。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数。</param>
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_progress == null)
            {
                return;
            }

            // DoEvents pumps the dispatcher after each update, so the bar repaints even while the
            // UI thread is busy.
            _progress.ProgressChange(e.ProgressPercentage);
            DoEvents();
        }

        /// <summary>
        /// キャンセル時の処理。
        /// </summary>
        /// <returns>なし。</returns>
        public void ProgressClose(object sender, ProgressChangedEventArgs e)
        {
            // This is the same close-and-clear as completion. It ignores both of its arguments.
            if (_progress != null)
            {
                _progress.CloseProgressBar();
                _progress = null;
            }
        }

        /// <summary>
        /// イベント取得呼び出し。
        /// </summary>
        /// <returns>なし。</returns>
        private void DoEvents()
        {
            // Pushes a nested dispatcher frame and queues ExitFrames at Render priority. Queued
            // work ahead of that item runs first, then ExitFrames ends the frame and PushFrame
            // returns.
            var df = new DispatcherFrame();
            var exitFrameOperation = new DispatcherOperationCallback(ExitFrames);
            Dispatcher.CurrentDispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Render, exitFrameOperation, df);
            Dispatcher.PushFrame(df);
        }

        private object ExitFrames(object obj)
        {
            ((DispatcherFrame)obj).Continue = false;
            return null;
        }
    }
}
