/*
 * Wires the status bar buttons of the operation screen to commands for the live connection. Each
 * click handler first checks a permission category or the registry's live audio setting. It then
 * wraps its work as an Action and passes that to the WCF control's SetAction instead of running it
 * inline. The work covers speaker, microphone, SD backup, alarm or error reset, and volume. The
 * actions read shared state in _G (audio mode, emergency recording, selected area, SD data), and
 * the speaker action also writes _G's sound state and mute flag. All handlers are subscribed in
 * the constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// ステータスバーコントロールクラス
    /// </summary>
    public class StatusbarCntrol
    {
        private OperationContent _operationContent;
        /// <summary>
        /// Shared screen state; the actions read it through the field when they run, not when the
        /// button was clicked.
        /// </summary>
        private OperationContentData _G;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="operationContent">OperationContent</param>
        /// <param name="operationContentData">OperationContentData</param>
        /// <Method appellation="MainWindow"></Method>
        public StatusbarCntrol(OperationContent operationContent, OperationContentData operationContentData)
        {
            this._operationContent = operationContent;
            this._G = operationContentData;

            //負荷テスト対応 S
            _operationContent.AlarmButton.Click += AlarmButton_Click;
            _operationContent.ErrButton.Click += ErrButton_Click;
            // Paired buttons share one handler: the microphone and speaker handlers read the state
            // from the clicked button's Tag, while the SD handler does not look at which of its
            // two buttons was pressed.
            _operationContent.SdButtonBlue.Click += SdButton_Click;
            _operationContent.SdButtonRed.Click += SdButton_Click;
            //負荷テスト対応 E
            _operationContent.SpeakerButton.Click += SpeakerButton_Click;
            _operationContent.SpeakerMuteButton.Click += SpeakerButton_Click;
            _operationContent.MicrophoneButton.Click += MicrophoneButton_Click;
            _operationContent.MicrophoneButtonMute.Click += MicrophoneButton_Click;
            // Only Checked is hooked; each volume handler unchecks the other two itself, so the
            // three act as one exclusive group.
            _operationContent.VolumeHigh.Checked += VolumeHigh_Checked;
            _operationContent.VolumeMiddle.Checked += VolumeMiddle_Checked;
            _operationContent.VolumeLow.Checked += VolumeLow_Checked;
        }
        /// <summary>
        /// MicrophoneButtonクリックイベント
        /// </summary>
        /// <Method appellation="MicrophoneButton_Click"></Method>
        /// <seealso cref="StatusbarCntrol.MicrophoneButton_Click"/>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void MicrophoneButton_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Button whose Tag holds a MicType value; anything else makes the
            // cast throw before any permission check.
            Button b = (Button)sender;
            ClMicStateNtyData.MicType state = (ClMicStateNtyData.MicType)b.Tag;
            // アクション呼び出し接続カウント
            if (PermissionController.Instance.QueryCommandCategory("audio") && RegistryAssistant.Instance.AudioLivePlay)//098
            {
                // state is captured at click time, so the action works from the state the button
                // carried when it was pressed, whenever SetAction runs it.
                Action action = () =>
                {
                    // A MicType value other than Off or Mute matches no case, so the action sends
                    // nothing.
                    switch (state)
                    {
                        // Off sends the Mic sound notification with value 0 and logs
                        // OPE_LOG_MIC_OFF; Mute sends value 1 and logs OPE_LOG_MIC_ON.
                        case ClMicStateNtyData.MicType.Off:
                            _operationContent.LiveIPAssist.WcfCtl.SoundNty(SvSoundNtyData.SoundType.Mic, 0);
                            CommonControlEvent.OperationLogWriterLap("OPE_LOG_MIC_OFF", true, true, false, _G);
                            break;
                        // In Inout audio mode the microphone starts only after the user confirms;
                        // Cancel, which is also the default button, sends nothing and writes no
                        // log.
                        case ClMicStateNtyData.MicType.Mute:
                            // カメラのクイック音声モードが「Inout」の場合
                            if (_G._cameraAudioMode == OperationContentData.CameraAudioMode.Inout)
                            {
                                // IO選択ダイアログ
                                if (MessageBox.Show(MainAPResource.MF_MSG_MICSTART, MainAPResource.MF_MSG_MICSTART_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel) == MessageBoxResult.OK)
                                {
                                    // マイクON
                                    _operationContent.LiveIPAssist.WcfCtl.SoundNty(SvSoundNtyData.SoundType.Mic, 1);
                                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_MIC_ON", true, true, false, _G);
                                }
                            }
                            else
                            {
                                // 開始
                                _operationContent.LiveIPAssist.WcfCtl.SoundNty(SvSoundNtyData.SoundType.Mic, 1);
                                CommonControlEvent.OperationLogWriterLap("OPE_LOG_MIC_ON", true, true, false, _G);
                            }
                            break;
                    }
                };
                // Without the audio permission category or with live audio playback turned off in
                // the registry, no action is passed on and the click has no effect.
                _operationContent.LiveIPAssist.WcfCtl.SetAction(action);
            }
        }
        /// <summary>
        /// SpeakerButtonクリックイベント　[スピーカー]
        /// </summary>
        /// <Method appellation="SpeakerButton_Click"></Method>
        /// <seealso cref="StatusbarCntrol.SpeakerButton_Click"/>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SpeakerButton_Click(object sender, RoutedEventArgs e)
        {
            //音声の種別を取得
            Button b = (Button)sender;
            //093 ADD S
            ClSoundStateNtyData.SoundType state = (ClSoundStateNtyData.SoundType)b.Tag;
            // 負荷テスト対応 S
            if (RegistryAssistant.Instance.AudioLivePlay)//098
            {
                Action action = () =>
                {
                    switch (state)
                    {
                        // On sends Line value 0, switches the button display to Mute, and records
                        // Mute with _mute set to 1 in _G; the Mute case mirrors this with value 1,
                        // the On display and _mute set to 0.
                        case ClSoundStateNtyData.SoundType.On:
                            //062 MOD S            
                            _operationContent.LiveIPAssist.WcfCtl.SoundNty(SvSoundNtyData.SoundType.Line, 0);
                            //ボタン表示切替処理を行う。(ミュート音声ONにする)
                            _operationContent.ClSoundStateNtyEvent(ClSoundStateNtyData.SoundType.Mute);
                            //062 MOD E
                            _G._soundState = OperationContentData.SoundState.Mute;
                            //レッドマークを消す
                            _G._mute = 1;
                            CommonControlEvent.OperationLogWriterLap("OPE_LOG_SOUND_OFF", true, true, false, _G);
                            break;
                        case ClSoundStateNtyData.SoundType.Mute:
                            _operationContent.LiveIPAssist.WcfCtl.SoundNty(SvSoundNtyData.SoundType.Line, 1);
                            //062 MOD S
                            _operationContent.ClSoundStateNtyEvent(ClSoundStateNtyData.SoundType.On);
                            //062 MOD E
                            _G._soundState = OperationContentData.SoundState.On;
                            //ブルーマークを消す
                            _G._mute = 0;
                            CommonControlEvent.OperationLogWriterLap("OPE_LOG_SOUND_ON", true, true, false, _G);
                            break;
                    }
                };
                // Guarded only by the registry's live audio setting; unlike the microphone
                // handler, no audio permission category is checked.
                _operationContent.LiveIPAssist.WcfCtl.SetAction(action);
                //093 ADD E
            }
            // 負荷テスト対応 E
        }
        /// <summary>
        /// SdButtonクリックイベント　[SD MEMORY]
        /// </summary>
        /// <Method appellation="SdButton_Click"></Method>
        /// <seealso cref="StatusbarCntrol.SdButton_Click"/>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SdButton_Click(object sender, RoutedEventArgs e)
        {
            // Without the manualRecording permission category the click is ignored.
            if (PermissionController.Instance.QueryCommandCategory("manualRecording"))
            {
                ////アクション作成 && アクション呼び出し(接続カウントあり)
                Action action = () =>
                {
                    // The || short-circuits: _areaInfo is indexed with _selectArea only while
                    // emergency recording is on, and then only ND400 or NX400 icon types go ahead;
                    // every other case shows the warning below.
                    if (!_G._isEmergencyRecording || _G._areaInfo[_G._selectArea].imageInfo.iconType == "ND400" || _G._areaInfo[_G._selectArea].imageInfo.iconType == "NX400")       //095
                    {
                        // _hasSdData chooses the request: with data the user confirms, then
                        // SdBackupNty(0) is sent and logged; without data SdBackupNty(1) is sent
                        // at once with no dialog and no log entry.
                        if (_G._hasSdData)
                        {
                            if (MessageBox.Show(MainAPResource.MF_MSG_SD_BACKUP, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk, MessageBoxResult.Cancel, MessageBoxOptions.None) == MessageBoxResult.OK)
                            {
                                _operationContent.LiveIPAssist.WcfCtl.SdBackupNty(0);
                                CommonControlEvent.OperationLogWriterLap("OPE_LOG_STATUS_CLICK_SD-MEMORY", true, false, false, _G);
                            }
                        }
                        else
                        {
                            // 安否サーバはSD表示かつSD収録・SD未収録でもチェック要求を送信する必要がある
                            _operationContent.LiveIPAssist.WcfCtl.SdBackupNty(1);

                        }
                    }
                    //緊急録画中及び非対応機種の場合は警告メッセージを表示する。
                    else
                    {
                        MessageBox.Show(MainAPResource.MF_MSG_URGENT_RECORDING, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK, MessageBoxOptions.None);
                    }

                };
                //アクション作成 && アクション呼び出し(接続カウントあり)
                _operationContent.LiveIPAssist.WcfCtl.SetAction(action);
            }
        }

        /// <summary>
        /// ErrButtonクリックイベント　[ERROR]
        /// </summary>
        /// <Method appellation="ErrButton_Click"></Method>
        /// <seealso cref="StatusbarCntrol.ErrButton_Click"/>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ErrButton_Click(object sender, RoutedEventArgs e)
        {
            // Shares the alarmReset permission category with the alarm button; the log entry is
            // written before the reset request with type Error and value 0 is sent.
            if (PermissionController.Instance.QueryCommandCategory("alarmReset"))
            {
                ////アクション作成 && アクション呼び出し(接続カウントあり)
                Action action = () =>
                {
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ERROR", true, false, false, _G);
                    //エラーのリセット要求を送信します
                    _operationContent.LiveIPAssist.WcfCtl.ResetSelNty(SvResetSelNtyData.ResetType.Error, 0);
                };
                //アクション作成 && アクション呼び出し(接続カウントあり)
                _operationContent.LiveIPAssist.WcfCtl.SetAction(action);
            }
        }

        /// <summary>
        /// AlarmButtonクリックイベント　[ALARM]
        /// </summary>
        /// <Method appellation="AlarmButton_Click"></Method>
        /// <seealso cref="StatusbarCntrol.AlarmButton_Click"/>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void AlarmButton_Click(object sender, RoutedEventArgs e)
        {
            // Needs the same alarmReset permission category as the error button.
            if (PermissionController.Instance.QueryCommandCategory("alarmReset"))
            {
                ////アクション作成 && アクション呼び出し(接続カウントあり)
                Action action = () =>
                {
                    // 060 ADD S 「ALARM」ボタン_成功 =====================================
                    // 負荷テスト対応 S
                    try
                    {
                        // JudgmentFlag is cleared while the alarm reset is logged and sent; the
                        // finally block sets it to true even if a call throws, so it ends true
                        // even when it was false beforehand.
                        _operationContent.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                        CommonControlEvent.OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ALARM", true, false, false, _G);
                        //アラームのリセット要求を送信します
                        _operationContent.LiveIPAssist.WcfCtl.ResetSelNty(SvResetSelNtyData.ResetType.Alarm, 0);
                    }
                    catch
                    {
                        // Rethrows with the original stack, so the exception still leaves the
                        // action after the finally block has run.
                        throw;
                    }
                    finally
                    {
                        _operationContent.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
                    }
                    // 負荷テスト対応 E
                    // 060 ADD E 「ALARM」ボタン_成功 =====================================
                };
                //アクション作成 && アクション呼び出し(接続カウントあり)
                _operationContent.LiveIPAssist.WcfCtl.SetAction(action);
            }
        }
        /// <summary>
        /// VolumeLowChecked
        /// </summary>
        /// <Method appellation="VolumeLow_Checked"></Method>
        /// <seealso cref="StatusbarCntrol.VolumeLow_Checked"/>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void VolumeLow_Checked(object sender, RoutedEventArgs e)
        {
            // Setting IsChecked to false raises Unchecked rather than Checked, so these lines do
            // not re-enter the volume handlers.
            _operationContent.VolumeHigh.IsChecked = false;
            _operationContent.VolumeMiddle.IsChecked = false;
            ////アクション作成 && アクション呼び出し(接続カウントあり)
            Action action = () =>
            {
                // The three volume handlers send Line volume values 8, 9 and 10 for low, middle
                // and high.
                _operationContent.LiveIPAssist.WcfCtl.VolumeNty(SvVolumeNtyData.VolumeType.Line, 8);       //ボリューム変更通知
            };
            // No permission check guards volume changes; every Checked event passes a notification
            // to SetAction.
            _operationContent.LiveIPAssist.WcfCtl.SetAction(action);
        }
        /// <summary>
        /// VolumeMiddleChecked
        /// </summary>
        /// <Method appellation="VolumeMiddle_Checked"></Method>
        /// <seealso cref="StatusbarCntrol.VolumeMiddle_Checked"/>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void VolumeMiddle_Checked(object sender, RoutedEventArgs e)
        {
            _operationContent.VolumeHigh.IsChecked = false;
            _operationContent.VolumeLow.IsChecked = false;
            ////アクション作成 && アクション呼び出し(接続カウントあり)
            Action action = () =>
            {
                // Middle level sends 9, between the low handler's 8 and the high handler's 10.
                _operationContent.LiveIPAssist.WcfCtl.VolumeNty(SvVolumeNtyData.VolumeType.Line, 9);   //ボリューム変更通知
            };
            _operationContent.LiveIPAssist.WcfCtl.SetAction(action);
        }
        /// <summary>
        /// VolumeHighChecked
        /// </summary>
        /// <Method appellation="VolumeHigh_Checked"></Method>
        /// <seealso cref="StatusbarCntrol.VolumeHigh_Checked"/>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void VolumeHigh_Checked(object sender, RoutedEventArgs e)
        {
            _operationContent.VolumeMiddle.IsChecked = false;
            _operationContent.VolumeLow.IsChecked = false;
            ////アクション作成 && アクション呼び出し(接続カウントあり)
            Action action = () =>
            {
                // High level sends 10, the largest of the three values.
                _operationContent.LiveIPAssist.WcfCtl.VolumeNty(SvVolumeNtyData.VolumeType.Line, 10);   //ボリューム変更通知
            };
            _operationContent.LiveIPAssist.WcfCtl.SetAction(action);
        }
    }
}
