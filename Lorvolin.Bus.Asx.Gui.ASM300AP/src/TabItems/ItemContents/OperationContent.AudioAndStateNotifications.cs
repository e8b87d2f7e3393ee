/*
 * Part of a WPF Border control that exchanges notifications with a WCF live-IP service: one method
 * sends a download-mode flag, and the rest handle incoming notifications. Incoming handlers either
 * store values in the shared _commonData object (play mode and speed, camera audio mode, cropping
 * mode, SD data flag, distortion correction flag) or change what the user sees: the microphone,
 * speaker and status grids, and the enabled state of windows. The microphone, speaker and state
 * handlers queue their work on the control's Dispatcher, so they return at once and their UI
 * changes run later on the UI thread. The other handlers do their work on the calling thread. Each
 * handler catches any exception, logs it with the handler's name and does not rethrow it.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// Interaction logic for OperationContent.xaml
    /// </summary>
    public partial class OperationContent:Border, IDisposable
    {
        #region WCF関連
        #region 発信
        /// <summary>
        /// ファームウェア読み出しモード変更通知（コール情報）
        /// </summary>
        /// <param name="isMenuOpen">メニュー表示中かどうか</param>
        public void SendFlgDownloadNtyEvent(bool isMenuOpen)
        {
            // This try only covers creating and starting the thread. Anything thrown inside the
            // lambda runs on the new thread, so this catch never sees it.
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClFlgDownloadNtyEvent() ");

                // The WCF call runs on its own thread, so the caller is not held up by it. Nothing
                // joins the thread, so the method returns while the call may still be in progress.
                Thread t = new Thread(
                    () =>
                    {
                        // The cause argument is always sent as 0. Only eventParam depends on the
                        // input.
                        int cause = 0;
                        int eventParam;
                        // Turns the bool into the integer the service call takes. Menu open (true)
                        // sends 1, and menu closed (false) sends 0.
                        if (isMenuOpen == true)
                        {
                            eventParam = 1;
                        }
                        else
                        {
                            eventParam = 0;
                        }

                        // _liveIP_Assist.WcfCtl is read on the worker thread when it runs, not at
                        // the moment this method was called.
                        _liveIP_Assist.WcfCtl.FlgDownloadNty(cause, eventParam);
                    });
                t.Start();

                // This END entry is written right after Start, so it can appear in the log before
                // the FlgDownloadNty call has finished.
                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClFlgDownloadNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region 受信
        /// <summary>
        /// 再生継続判定通知イベント
        /// </summary>
        /// <param name="data">パラメータ格納クラス</param>
        public void ClJudgeContinueNtyEvent(ClJudgeContinueNtyData data)
        {
            // Runs on the calling thread and writes _commonData directly, with no dispatcher step.
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClJudgeContinueNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                //再生失敗時は現在情報をクリアする
                switch (data.sendResult)
                {
                    // A result of 0 resets both play mode and play speed to -1. A result of 1, or
                    // any value with no case, leaves them unchanged.
                    case 0: //失敗
                        // These are _playMode and _playSpeed, not the _currentState and
                        // _currentSpeed fields that ClStateChangeNtyEvent sets.
                        _commonData._playMode = -1;   //なし
                        _commonData._playSpeed = -1;  //再生速度無し

                        break;

                    case 1: //成功
                        break;
                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClJudgeContinueNtyEvent()" + ee.Message);
            }
        }
        #endregion
        #region マイク状態通知
        /// <summary>
        /// マイク状態通知イベント
        /// </summary>
        /// <param name="type">マイク状態</param>
        public void ClMicStateNtyEvent(ClMicStateNtyData.MicType type)
        {
            // BeginInvoke queues the lambda on the UI thread and returns at once. The try/catch
            // sits inside the lambda, so it catches errors from the control updates when they run
            // later.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClMicStateNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    // The three microphone buttons all store the latest MicType in their Tag,
                    // whichever button ends up visible.
                    this.MicrophoneButton.Tag = type;
                    this.MicrophoneButtonMute.Tag = type;
                    this.MicrophoneButtonMuteGout.Tag = type;

                    // All three buttons are hidden before the switch. A MicType with no case
                    // therefore leaves every button hidden and MicrophoneButtonGrid's IsEnabled as
                    // it was.
                    this.MicrophoneButton.Visibility = Visibility.Hidden;
                    this.MicrophoneButtonMute.Visibility = Visibility.Hidden;
                    this.MicrophoneButtonMuteGout.Visibility = Visibility.Hidden;

                    switch (type)
                    {
                        // The switch sets all three visibilities in every case. Here none is shown
                        // and the grid is re-enabled, which undoes a disable left by
                        // SoundOutActive.
                        case ClMicStateNtyData.MicType.InactiveOrActiveNone://マイクミュート、音声Out：なし
                            this.MicrophoneButton.Visibility = Visibility.Hidden;
                            this.MicrophoneButtonMute.Visibility = Visibility.Hidden;
                            this.MicrophoneButtonMuteGout.Visibility = Visibility.Hidden;

                            this.MicrophoneButtonGrid.IsEnabled = true;
                            break;

                        // Only the plain microphone button is visible. The grid stays enabled so
                        // the user can still interact with it.
                        case ClMicStateNtyData.MicType.MicActive://マイクアクティブ
                            this.MicrophoneButton.Visibility = Visibility.Visible;
                            this.MicrophoneButtonMute.Visibility = Visibility.Hidden;
                            this.MicrophoneButtonMuteGout.Visibility = Visibility.Hidden;

                            this.MicrophoneButtonGrid.IsEnabled = true;
                            break;

                        // This is the only MicType that disables MicrophoneButtonGrid. The Gout
                        // variant is shown, but the user cannot operate it until another state
                        // re-enables the grid.
                        case ClMicStateNtyData.MicType.SoundOutActive://音声Outアクティブ
                            this.MicrophoneButton.Visibility = Visibility.Hidden;
                            this.MicrophoneButtonMute.Visibility = Visibility.Hidden;
                            this.MicrophoneButtonMuteGout.Visibility = Visibility.Visible;

                            this.MicrophoneButtonGrid.IsEnabled = false;
                            break;

                        // Shows the mute variant and keeps the grid enabled.
                        case ClMicStateNtyData.MicType.MuteActive://マイクミュートアクティブ
                            this.MicrophoneButton.Visibility = Visibility.Hidden;
                            this.MicrophoneButtonMute.Visibility = Visibility.Visible;
                            this.MicrophoneButtonMuteGout.Visibility = Visibility.Hidden;

                            this.MicrophoneButtonGrid.IsEnabled = true;
                            break;
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ee)
                {
                    APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClMicStateNtyEvent()" + ee.Message);
                }
            }));
        }
        #endregion

        #region 音声状態通知
        /// <summary>
        /// 音声状態通知イベント
        /// </summary>
        /// <param name="type">音声状態</param>
        public void ClSoundStateNtyEvent(ClSoundStateNtyData.SoundType type)
        {
            // Uses the same pattern as the microphone handler: the work is queued on the UI
            // thread, and the try/catch runs inside the queued lambda.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClSoundStateNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    // The SoundType is stored in the Tag of all three speaker buttons so each one
                    // carries the latest state.
                    this.SpeakerButton.Tag = type;
                    this.SpeakerMuteButton.Tag = type;
                    this.SpeakerMuteGoutButton.Tag = type;

                    // Hiding everything first means an unhandled SoundType leaves no speaker
                    // button visible and SpeakerButtonGrid's IsEnabled untouched.
                    this.SpeakerButton.Visibility = System.Windows.Visibility.Hidden;
                    this.SpeakerMuteButton.Visibility = System.Windows.Visibility.Hidden;
                    this.SpeakerMuteGoutButton.Visibility = System.Windows.Visibility.Hidden;

                    switch (type)
                    {
                        // Invalid hides every speaker button but re-enables the grid. This clears
                        // a disable left by SoundOutActive.
                        case ClSoundStateNtyData.SoundType.Invalid://該当なし
                            this.SpeakerButton.Visibility = System.Windows.Visibility.Hidden;
                            this.SpeakerMuteButton.Visibility = System.Windows.Visibility.Hidden;
                            this.SpeakerMuteGoutButton.Visibility = System.Windows.Visibility.Hidden;

                            this.SpeakerButtonGrid.IsEnabled = true;
                            break;

                        // Like the microphone side, SoundOutActive is the only state that disables
                        // the speaker grid, with the Gout button visible.
                        case ClSoundStateNtyData.SoundType.SoundOutActive://音声Outアクティブ
                            this.SpeakerButton.Visibility = System.Windows.Visibility.Hidden;
                            this.SpeakerMuteButton.Visibility = System.Windows.Visibility.Hidden;
                            this.SpeakerMuteGoutButton.Visibility = System.Windows.Visibility.Visible;

                            this.SpeakerButtonGrid.IsEnabled = false;
                            break;

                        case ClSoundStateNtyData.SoundType.SpeakerActive://スピーカーアクティブ
                            this.SpeakerButton.Visibility = System.Windows.Visibility.Visible;
                            this.SpeakerMuteButton.Visibility = System.Windows.Visibility.Hidden;
                            this.SpeakerMuteGoutButton.Visibility = System.Windows.Visibility.Hidden;

                            this.SpeakerButtonGrid.IsEnabled = true;
                            break;

                        // SoundInMuteActive shows the speaker mute button and keeps the grid
                        // enabled.
                        case ClSoundStateNtyData.SoundType.SoundInMuteActive://音声Inミュートアクティブ
                            this.SpeakerButton.Visibility = System.Windows.Visibility.Hidden;
                            this.SpeakerMuteButton.Visibility = System.Windows.Visibility.Visible;
                            this.SpeakerMuteGoutButton.Visibility = System.Windows.Visibility.Hidden;

                            this.SpeakerButtonGrid.IsEnabled = true;
                            break;
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ee)
                {
                    APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClSoundStateNtyEvent()" + ee.Message);
                }
            }));
        }
        #endregion

        #region カメラ音声受信モード変更通知
        /// <summary>
        /// カメラ音声受信モード変更通知イベント
        /// </summary>
        /// <param name="data">パラメータ格納クラス</param>
        public void ClAudioModeNtyEvent(ClAudioModeNtyData data)
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClAudioModeNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");
                // C# enum casts do no range check. A Param with no named CameraAudioMode member is
                // stored unchanged.
                _commonData._cameraAudioMode = (OperationContentData.CameraAudioMode)data.Param;
                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClAudioModeNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region サーバ音量調整通知
        /// <summary>
        /// サーバ音量調整通知イベント
        /// </summary>
        /// <param name="data">パラメータ格納クラス</param>
        public void ClVolumeNtyEvent(ClVolumeNtyData data)
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClVolumeNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                }));

                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClVolumeNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region ステート変更通知
        /// <summary>
        /// サーバ状態変化通知イベント
        /// </summary>
        /// <param name="type">状態種別</param>
        /// <param name="data">パラメータ格納クラス</param>
        public void ClStateNtyEvent(ClStateNtyData.StateType type,ClStateNtyData data)
        {
            // Queued on the UI thread because most cases change element visibility. The try/catch
            // runs inside the queued action.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClStateNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    // Each of the first four StateTypes drives one grid. A Param of 0 hides the
                    // grid, and any other value (for example 1 or 5) shows it. A StateType with no
                    // case changes nothing.
                    switch (type)
                    {
                        case ClStateNtyData.StateType.SD:
                            if (data.Param == 0) 
                            {
                                this.SdGrid.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                this.SdGrid.Visibility = Visibility.Visible;
                            }
                            break;
                        // The grid driven by Alarm is AlarmButtonOffGrid. It is shown when Param
                        // is nonzero.
                        case ClStateNtyData.StateType.Alarm:
                            if (data.Param == 0) 
                            {
                                this.AlarmButtonOffGrid.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                this.AlarmButtonOffGrid.Visibility = Visibility.Visible;
                            }
                            break;
                        case ClStateNtyData.StateType.Error:
                            if (data.Param == 0) 
                            {
                                this.ErrButtonGrid.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                this.ErrButtonGrid.Visibility = Visibility.Visible;
                            }
                            break;
                        case ClStateNtyData.StateType.WaitRecording:
                            if (data.Param == 0) 
                            {
                                this.RecordGrid.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                this.RecordGrid.Visibility = Visibility.Visible;
                            }
                            break;
                        // SDCardData changes no control. It only sets _hasSdData: 0 gives false,
                        // and any other value gives true. The write still happens on the UI thread
                        // because the whole switch is queued.
                        case ClStateNtyData.StateType.SDCardData:
                            if (data.Param == 0)
                            {
                                _commonData._hasSdData = false;

                            }
                            else
                            {
                                _commonData._hasSdData = true;
                            }
                            break;
                    }

                        APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ee)
                {
                    APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClStateNtyEvent()" + ee.Message);
                }
            }));
        }
        #endregion

        #region アラームポップアップ通知
        /// <summary>
        /// アラームポップアップ通知
        /// </summary>
        public void ClPopupNtyEvent(ClPopupNtyData data)
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClPopupNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");
                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClPopupNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region フォーム状態遷移通知
        /// <summary>
        /// フォーム状態遷移通知
        /// </summary>
        public void ClFormEnableSetNtyEvent(ClFormEnableSetNtyData data)
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClFormEnableSetNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");


                // The as cast gives null when the main window is not a MasterWindow. That null
                // forces flg to false below.
                MasterWindow masterWindow = Application.Current.MainWindow as MasterWindow;

                bool flg = false;

                // Windows are enabled only when the notification asks for it and the main window
                // is a MasterWindow. For example, enabledFlag true with a non-MasterWindow main
                // window still disables everything.
                if (data.enabledFlag && masterWindow != null)
                {
                    flg = true;
                }
                else
                {
                    flg = false;
                }

                // Walks every open window of the application, which is why dialogs are disabled
                // and enabled together with the main window.
                foreach (Window window in Application.Current.Windows)
                {
                    MasterWindow m = window as MasterWindow;
                    if (m != null)
                    {

                        // Focus and Activate target the main window and sit inside the loop. They
                        // run once for each MasterWindow found, even when flg is false.
                        m.IsEnabled = flg;
                        masterWindow.Focus();
                        masterWindow.Activate();
                    }
                    else
                    {
                        // Only MasterWindow and ChildWindow instances are affected. Any other
                        // Window type keeps its current IsEnabled state.
                        ChildWindow c = window as ChildWindow;
                        if (c != null)
                        {
                            c.IsEnabled = flg;
                        }
                    }
                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClFormEnableSetNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region Main終了通知
        /// <summary>
        /// Main終了通知
        /// </summary>
        public void ClMainExitNtyEvent()
        {
            // FrmClosingFlg is cleared before Close, so the new value is already set while the
            // window closes. If the main window is not a MasterWindow, the direct cast throws and
            // the catch logs it instead of closing anything.
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClMainExitNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                ((MasterWindow)Application.Current.MainWindow).FrmClosingFlg = false;

                ((MasterWindow)Application.Current.MainWindow).Close();

                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClMainExitNtyEvent()" + ex.Message);
            }
        }
        #endregion

        #region カメラアイコンクリック通知
        /// <summary>
        /// カメラアイコンクリック通知
        /// </summary>
        public void ClCroppingAreaClickNtyEvent()
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClCroppingAreaClickNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");
                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClCroppingAreaClickNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region カメラアイコン状態通知
        /// <summary>
        /// カメラアイコン状態通知
        /// </summary>
        public void ClJudgeCroppingModeNtyEvent(ClJudgeCroppingModeNtyData data)
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClJudgeCroppingModeNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");
                // Stores the received mode in _commonData unchanged, on the calling thread.
                this._commonData._judgeCroppingMode = data.mode;
                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClJudgeCroppingModeNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region PCモータレンズモード通知
        /// <summary>
        /// PCモータレンズモード通知
        /// </summary>
        public void ClPcMorModeNtyEvent(ClPcMorModeNtyData data)
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClPcMorModeNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");
                // Convert.ToBoolean turns Param into a flag. When Param is numeric, 0 gives false
                // and any other value gives true.
                this._commonData._judgePcMorMode = Convert.ToBoolean(data.Param);
                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClPcMorModeNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region フェイストラックメッセージ画面起動通知
        /// <summary>
        /// フェイストラックメッセージ画面起動通知
        /// </summary>
        public void ClFaceTrackStartNtyEvent()
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClFaceTrackStartNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                // Disables the window hosting this control and clears the static IsMainEnable flag
                // on the controller event manager. This handler contains no step that re-enables
                // either.
                Window win = Window.GetWindow(this);
                win.IsEnabled = false;
                cu950Control.cu950ControllerEventManager.IsMainEnable = false;

                // Each secondary form is closed only when one is open, then its reference is
                // nulled. A later notification then finds it gone and skips Close.
                if (_commonData.m_frmTlw != null)
                {
                    _commonData.m_frmTlw.Close();
                    _commonData.m_frmTlw = null;
                }

                if (_commonData.m_frmRfi != null)
                {
                    _commonData.m_frmRfi.Close();
                    _commonData.m_frmRfi = null;
                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClFaceTrackStartNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region カメライメージ歪み補正通知
        /// <summary>
        /// カメライメージ歪み補正通知
        /// </summary>
        public void ClDistortionCorrectionNtyEvent(ClDistortionCorrectionNtyData data)
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClDistortionCorrectionNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");
                // Same conversion as the lens mode flag: for a numeric Param, 0 gives false and
                // anything else gives true.
                _commonData._distortionCorrectionEnable = Convert.ToBoolean(data.Param);
                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClDistortionCorrectionNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region モザイク状態通知
        /// <summary>
        /// モザイク状態通知
        /// </summary>
        public void ClMorRectEditPrevAreaModeNtyEvent()
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClMorRectEditPrevAreaModeNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");
                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClMorRectEditPrevAreaModeNtyEvent()" + ee.Message);
            }
        }
        #endregion

        #region ステート変更通知
        /// <summary>
        /// ステート変更通知
        /// </summary>
        public void ClStateChangeNtyEvent(ClStateChangeNtyData data)
        {
            try
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "[WCF] ClStateChangeNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                // The raw mode and speed are stored before they are classified below, so
                // _currentState and _currentSpeed always hold the latest values, whichever branch
                // runs.
                this._commonData._currentState = data.playMode;
                this._commonData._currentSpeed = data.playSpeed;

                // A value above 1 in either field counts as recorded data. For example, playMode 2
                // with speed 1 goes here, while playMode 1 with speed 1, or -1 with 0, takes the
                // live branch.
                if (data.playMode > 1 || data.playSpeed > 1) //ローデータの場合
                {
                    // Enhancement is switched only when that option is in
                    // ConstantManager.OptionList. Without it, the state is still stored but no
                    // control changes.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhancement))
                    {
                        // Recorded data disables enhancement for the current area mode and
                        // selected area taken from _commonData.
                        commonControl.ChangeEnhancementEnable(false, _commonData._areaMode, _commonData._selectArea);
                    }
                }
                else //ライブの場合
                {
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhancement))
                    {
                        // Live data re-enables enhancement, with the same area mode and selection
                        // arguments as the recorded-data branch.
                        commonControl.ChangeEnhancementEnable(true, _commonData._areaMode, _commonData._selectArea);
                    }
                }
                APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ee)
            {
                APLog.Print(APLog.TRACE, APLog.LogLevel.Error, "[WCF] ClStateChangeNtyEvent()" + ee.Message);
            }
        }
        #endregion
        #endregion
    }
}
