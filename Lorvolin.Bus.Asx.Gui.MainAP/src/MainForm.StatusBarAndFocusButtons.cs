/*
 * Handles the main form's display-menu items, status-bar icons, volume menu, operation-panel tabs
 * and camera zoom, focus and auto-run buttons. Each handler checks the mouse button, and often a
 * permission category, the play state or the cropping mode. It then passes a message code and a
 * numeric or string parameter to allIP_SendMessage or allIP_SendMessageString, and usually records
 * the action through OperationLogWriterLap. The handlers share form state: _areaMode, _selectArea,
 * _playState, the *Valid flags, _volume, cameraControlPanelPage and the tab images. Camera
 * handlers encode their target as "areaMode,area", and several clear
 * _cu950ControllerEventManager.JudgmentFlag while they run, restoring it in finally.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.MainAP;
using System.Drawing;
using System.Runtime.Remoting.Lifetime;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using System.Globalization;
using PlayStateConstant = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm : Form
    {
        #region MessageDef
        /// <summary>
        /// Copies the menu's checked state into _faceFrameValid as 1 or 0 and logs the matching
        /// operation. It then sends that same 1 or 0 as the message parameter, so the field and the
        /// broadcast value always agree.
        /// </summary>
        private void mnuFaceFrame_CheckedChanged(object sender, System.EventArgs e)
        {
            APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "mnuFaceFrame_CheckedChanged");

            if (mnuFaceFrame.Checked)
            {
                _faceFrameValid = 1;
                OperationLogWriterLap("OPE_LOG_FACE_FRAME");
            }
            else
            {
                _faceFrameValid = 0;
                OperationLogWriterLap("OPE_LOG_FACE_NOT_FRAME");
            }
            // Sent after the field is set, so the parameter is the new state rather than the
            // previous one.
            allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, _faceFrameValid, IntPtr.Zero);
        }

        /// <summary>
        /// This toolbar button never opens a second enhancement window. If neither _ieSelectForm
        /// nor _ieForm exists, it creates the select form. Otherwise it restores and activates
        /// whichever one exists, and the select form is checked first. Any exception is caught and
        /// only logged, so a failure here never reaches the caller.
        /// </summary>
        private void tbrVisibilityEnhancement_Click(object sender, System.EventArgs e)
        {
            APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "tbrEnhancement_Click()");
            try
            {
                if (_ieSelectForm == null && _ieForm == null)
                {
                    // The six delegates let the select form call back into this form to set or
                    // clear enhancement, set enhancement info, set or clear the exclusion area,
                    // and write the enhancement log.
                    _ieSelectForm = new VisibilityEnhancementSelectForm(
                        new VisibilityEnhancementSelectForm.SetVisibilityEnhancementDelegate(SetVisibilityEnhancement),
                        new VisibilityEnhancementSelectForm.ClearVisibilityEnhancementDelegate(ClearVisibilityEnhancement),
                        new VisibilityEnhancementSelectForm.SetEnhancementInfoDelegate(SetEnhancementInfo),
                        new VisibilityEnhancementSelectForm.SetEnhancementExclusionAreaDelegate( SetEnhancementExclusionArea),
                        new VisibilityEnhancementSelectForm.ClearEnhancementExclusionAreaDelegate(ClearEnhancementExclusionArea),
                        new VisibilityEnhancementSelectForm.WriteImgaeEnhancementLogDelegate(WriteVisibilityEnhancementLog));
                    // The Closed handler is attached before Show so the close is not missed. While
                    // _ieSelectForm stays non-null, later clicks take the activation branch
                    // instead of building a new form.
                    _ieSelectForm.Closed += new EventHandler(VisibilityEnhancementSelectForm_Closed);
                    // Show(this) makes the main form the owner, so the select form stays above it
                    // and minimises with it.
                    _ieSelectForm.Show(this);
                }
                else if (_ieSelectForm != null)
                {
                    // A minimised or maximised window is put back to Normal before Activate, so
                    // the user actually sees it come forward.
                    if (_ieSelectForm.WindowState != FormWindowState.Normal)
                    {
                        _ieSelectForm.WindowState = FormWindowState.Normal;
                    }
                    _ieSelectForm.Activate();
                }
                else if (_ieForm != null)
                {
                    // Same restore-then-activate handling as above, for the enhancement form
                    // opened from the select form.
                    if (_ieForm.WindowState != FormWindowState.Normal)
                    {
                        _ieForm.WindowState = FormWindowState.Normal;
                    }
                    _ieForm.Activate();
                }
            }
            catch
            {
                // The exception is not rethrown; the click just ends after this log line.
                APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "tbrEnhancement_Click() ERROR");
            }
        }

        /// <summary>
        /// Toggles EV mode for every area. Calls arriving off the UI thread are re-run on it
        /// through Invoke with the same sender and arguments. The order matters: area count change,
        /// images off, all areas stopped, EV flag sent, option-specific fixes, then restart and
        /// images on. Nothing is shown or playing while the mode changes.
        /// </summary>
        private void mnuEvMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // The delegate points back at this same method. On the UI thread InvokeRequired is
                // false, so the body runs once there.
                DelegatemnuEvMode_CheckedChanged delegatemnuEvMode_CheckedChanged = new DelegatemnuEvMode_CheckedChanged(mnuEvMode_CheckedChanged);
                this.Invoke(delegatemnuEvMode_CheckedChanged, new object[] { sender, e });
                // Returns so the worker-thread call does not run the body a second time.
                return;
            }

            APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "mnuEvMode_CheckedChanged");

            // EVモード切り替え
            ChangeRaiseNumberOfArea(_areaMode);

            // _evModeValid mirrors the menu check as 1 or 0 and is the parameter of the EV mode
            // message below.
            if (mnuEvMode.Checked)
            {
                _evModeValid = 1;
            }
            else
            {
                _evModeValid = 0;
            }

            // Images are hidden and all areas stopped before the EV flag is sent; the last two
            // messages of this method undo both steps.
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, _evModeValid, IntPtr.Zero);

            #region 【機能追加】180度魚眼（フィッシュアイ）映像の専用デコード
            // With the fisheye option licensed, this loop clears the decode mode of each area
            // whose camera is in MODE2. The area position is sent as a string. Example: with four
            // areas where only the camera in the third is MODE2, a single message with "2" is
            // sent.
            if( ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.AreaFisheye360bultinDewarp ) )
            {
                // foreach gives no index, so this counter tracks each area's position. It is
                // incremented for every area, matching or not, so the sent index stays aligned
                // with _areaInfo.
                int _areaIndex = 0;
                foreach( ImageAreaUC.AreaInfo info in _areaInfo )
                {
                    ImageAreaUC.AreaInfo areaInfo = info;
                    if( GetCameraFourStreamMode( areaInfo.imageInfo.cameraID ) == FourStreamModeType.MODE2 )// 180度魚眼専用カメラの場合
                    {
                        allIP_SendMessageString( WMP_MAIN_P_CLEAR_FISHEYE_DECODE_MODE, _areaIndex.ToString() );
                    }
                    _areaIndex++;
                }

            }
            #endregion

            #region 【機能追加】顔枠機能、AI動体検知枠機能
            // With the AI option, entering EV mode sends 0 for the face frame, AI motion frame and
            // trace line. Leaving EV mode resends only the overlays whose menu items are checked.
            if( ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.AI ) )
            {
                if( mnuEvMode.Checked )
                {
                    // 枠非表示
                    allIP_SendMessage( WM_MAIN_P_FACEFLAME_CHECK, 0, IntPtr.Zero );
                    allIP_SendMessage( WM_MAIN_P_AVMDFLAME_CHECK, 0, IntPtr.Zero );
                    allIP_SendMessage( WM_MAIN_P_AVMDTRACE_CHECK, 0, IntPtr.Zero );
                }
                else
                {
                    // 枠表示
                    if( mnuFaceFrame.Checked )
                    {
                        allIP_SendMessage( WM_MAIN_P_FACEFLAME_CHECK, 1, IntPtr.Zero );
                    }
                    if( mnuAvmdFrame.Checked )
                    {
                        allIP_SendMessage( WM_MAIN_P_AVMDFLAME_CHECK, 1, IntPtr.Zero );
                    }
                    // When both motion-frame items are checked, two messages go out for the same
                    // code: 1 first, then 2.
                    if( mnuAvmdFrame2.Checked )
                    {
                        allIP_SendMessage( WM_MAIN_P_AVMDFLAME_CHECK, 2, IntPtr.Zero );
                    }
                    if( mnuAvmdTraceLine.Checked )
                    {
                        allIP_SendMessage( WM_MAIN_P_AVMDTRACE_CHECK, 1, IntPtr.Zero );
                    }
                }
            }
            #endregion

            #region【機能追加】画像強調機能
            // Under the enhancement option, entering EV mode runs the network-error cleanup.
            // Leaving it resends the previous enhancement setting.
            if( ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.VisibilityEnhancement ) )
            {
                if( mnuEvMode.Checked )
                {
                    // EVモードにチェックがついた時は、ネットワークエラーにより機能実行が出来なかった場合には
                    // ダイアログを出して、キューに入った設定を削除する。
                    ClearVisibilityEnhancementForNWError();
                }
                else
                {
                    SendPrevVisibilityEnhancementSetting();
                }
            }
            #endregion
            // Sent in both directions of the toggle with the fixed string "1".
            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");

            // 再表示
            allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)_playState, IntPtr.Zero);
            // Areas restart with the current _playState cast to int, and only then are images
            // turned back on, reversing the two messages sent before the mode change.
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
        }

        /// <summary>
        /// 表示メニューの初期化処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void mnuIndication_DropDownOpening(object sender, System.EventArgs e)
        {

            // Runs each time the display menu opens. When not in POS search monitor display, EV
            // mode is enabled only if EvModeScreenNumber is at least the screen count of _areaMode
            // and playback is stopped. Example: a setting of 4 with an area mode of 9 screens
            // disables it. In POS search display mode, Enabled keeps whatever value it already
            // had.
            if (!_isPOSSearchMonitorDisplay)
            {
                // EVモード
                int ScreenCnt = AreaModeToScreenCnt(_areaMode);
                if ((ConstantManager.Instance.GetAsInt("EvModeScreenNumber") >= ScreenCnt) && _playState == PlayStateConstant.STOP)
                {
                    mnuEvMode.Enabled = true;
                }
                else
                {
                    mnuEvMode.Enabled = false;
                }
            }

            #region 【機能追加】映像強調可視化
            // With the PCMOR option, a play-status message and a menu-check string "0" are sent
            // every time the menu opens, before it is shown.
            if( ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.PCMOR ) )
            {
                // 映像強調可視化利用APにて、PCアプリケーション有り時の
                // メインウィンドウ表示メニューの状態(顔枠・動体検知枠)を判定

                // 顔枠機能、AI動体検知枠機能

                allIP_SendMessage( WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero );

                // LiveAP & 映像強調可視化利用APでPCアプリケーション有り時の
                // メインウィンドウ表示メニューの状態(映像強調機能)の判定
                allIP_SendMessageString( WMP_MAIN_P_PC_MOR_MENU_CHECK, "0" );
            }
            #endregion
        }

        /// <summary>
        /// ステータスバーの大きさが変更されたときの処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void pnlStatusBar_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// アラーム状態クリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        public void picAlarm_MouseClick(object sender, MouseEventArgs e)
        {
            // Public and tolerant of a null e, so code can call it directly as well as a left
            // click. It requires the alarm-reset permission category. JudgmentFlag is false while
            // the reset message is sent, and finally restores it and the default cursor even if
            // the send throws.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
                {
                    try
                    {
                        // Cleared before the cursor change and the send, and set back to true only
                        // in finally.
                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ALARM", true);
                        allIP_SendMessage(WM_MAIN_P_ALARM_RESET_SEL, 0, IntPtr.Zero);
                    }
                    catch
                    {
                        // Rethrows the original exception unchanged; cleanup is left to finally.
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// エラー状態クリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        private void picError_MouseClick(object sender, MouseEventArgs e)
        {
            // Unlike the alarm handler, this reads e.Button directly, so e must not be null. It
            // uses the same alarm-reset permission category as the alarm icon.
            if (e.Button == MouseButtons.Left)
            {
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
                {
                    OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ERROR", true);
                    allIP_SendMessage(WM_MAIN_P_ERROE_RESET_SEL, 0, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// SDバックアップクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        private void picSdBackup_MouseClick(object sender, MouseEventArgs e)
        {
            // Needs the manual-recording permission. Backup is allowed when no emergency recording
            // runs, or when the selected area's icon type is "ND400". With SD data present, the
            // user must confirm; Cancel is the default button, and OK sends parameter 0 and logs.
            // Without SD data, parameter 1 is sent with no dialog and no log entry.
            if (e.Button == MouseButtons.Left)
            {
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
                {
                    // Because of the short-circuit ||, _areaInfo[_selectArea] is read only while
                    // emergency recording is true.
                    if (_isEmergencyRecording == false || _areaInfo[_selectArea].imageInfo.iconType == "ND400")
                    {
                        if (_hasSdData == true)
                        {
                            DialogResult dlgRes = MessageBox.Show(_mainRM.GetString("MF_MSG_SD_BACKUP"), _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                            if (dlgRes == DialogResult.OK)
                            {
                                allIP_SendMessage(WM_MAIN_P_SD_BACKUP, 0, IntPtr.Zero);
                                OperationLogWriterLap("OPE_LOG_STATUS_CLICK_SD-MEMORY", true);
                            }
                        }
                        else
                        {
                            allIP_SendMessage(WM_MAIN_P_SD_BACKUP, 1, IntPtr.Zero);
                        }
                    }
                    else
                    {
                        // The emergency-recording branch only informs the user; no message is
                        // sent.
                        MessageBox.Show(_mainRM.GetString("MF_MSG_URGENT_RECORDING"), _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// 音声制御「オン」クリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void picSound_MouseClick(object sender, MouseEventArgs e)
        {
            // One handler serves both the sound and mute icons and tells them apart by the clicked
            // control's Name. It needs AudioLivePlay but no permission check, unlike the mic
            // handler. Clicking the "on" icon sends 0, shows the mute icon and sets _soundState
            // and _mute to mute; the "off" icon does the reverse with 1. Any other name does
            // nothing.
            if (SettingData.Instance.AudioLivePlay)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // The sender must be a Control, or the cast throws InvalidCastException before
                    // any state changes.
                    string id = Convert.ToString(((Control)sender).Name, System.Globalization.CultureInfo.InvariantCulture);

                    if (id == SOUND_ON)
                    {
                        allIP_SendMessage(WM_MAIN_P_SOUND_RECEIVE, 0, IntPtr.Zero);
                        // Visibility of the two icons is swapped here, so exactly one of picSound
                        // and picSoundMute is visible after either branch.
                        picSoundMute.Visible = true;
                        picSound.Visible = false;
                        _soundState = SoundState.Mute;
                        _mute = SOUNT_RECEIVE_MUTE;
                        OperationLogWriterLap("OPE_LOG_SOUND_OFF", true, true);
                    }
                    else if (id == SOUND_OFF)
                    {
                        allIP_SendMessage(WM_MAIN_P_SOUND_RECEIVE, 1, IntPtr.Zero);
                        picSound.Visible = true;
                        picSoundMute.Visible = false;
                        _soundState = SoundState.On;
                        _mute = SOUNT_RECEIVE_ON;
                        OperationLogWriterLap("OPE_LOG_SOUND_ON", true, true);
                    }
                }
            }
        }

        /// <summary>
        /// 音声送信制御クリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void picMic_MouseClick(object sender, MouseEventArgs e)
        {
            // Requires both the audio permission category and AudioLivePlay. The clicked icon's
            // Name decides between stopping (0) and starting (1) audio sending. Icon visibility is
            // not changed here.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) && SettingData.Instance.AudioLivePlay)
            {
                if (e.Button == MouseButtons.Left)
                {
                    string id = Convert.ToString(((Control)sender).Name, System.Globalization.CultureInfo.InvariantCulture);

                    if (id == MIC_ON)
                    {
                        allIP_SendMessage(WM_MAIN_P_SOUND_SEND, 0, IntPtr.Zero);
                        OperationLogWriterLap("OPE_LOG_MIC_OFF", true, true);
                    }
                    else if (id == MIC_OFF)
                    {
                        // Only in Inout camera audio mode does starting the mic need confirmation,
                        // with Cancel as the default. Other modes send 1 at once.
                        if (_cameraAudioMode == CameraAudioMode.Inout)
                        {
                            if (MessageBox.Show(_mainRM.GetString("MF_MSG_MICSTART"), _mainRM.GetString("MF_MSG_MICSTART_TITLE"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                            {

                                allIP_SendMessage(WM_MAIN_P_SOUND_SEND, 1, IntPtr.Zero);
                                OperationLogWriterLap("OPE_LOG_MIC_ON", true, true);
                            }
                        }
                        else
                        {
                            allIP_SendMessage(WM_MAIN_P_SOUND_SEND, 1, IntPtr.Zero);
                            OperationLogWriterLap("OPE_LOG_MIC_ON", true, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 音量コンテキストメニュー上げクリック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void cmnVolume_Click(object sender, System.EventArgs e)
        {
            if (SettingData.Instance.AudioLivePlay)
            {
                // The clicked item's Tag is converted to an int. Each case checks exactly one of
                // the three items and stores the level in _volume. A Tag that matches no case
                // leaves the checks and _volume as they were, yet the message below still sends
                // the previous _volume.
                int volumeTag = Convert.ToInt32(((ToolStripMenuItem)sender).Tag, System.Globalization.CultureInfo.InvariantCulture);
                switch (volumeTag)
                {
                    case VOLUME_DOWN:
                        cmnVolumeUp.Checked = false;
                        cmnVolumeNormal.Checked = false;
                        cmnVolumeDown.Checked = true;
                        _volume = VOLUME_DOWN;
                        break;
                    case VOLUME_NORMAL:
                        cmnVolumeUp.Checked = false;
                        cmnVolumeNormal.Checked = true;
                        cmnVolumeDown.Checked = false;
                        _volume = VOLUME_NORMAL;
                        break;
                    case VOLUME_UP:
                        cmnVolumeUp.Checked = true;
                        cmnVolumeNormal.Checked = false;
                        cmnVolumeDown.Checked = false;
                        _volume = VOLUME_UP;
                        break;
                }

                // Sent for every click while AudioLivePlay is on, including the unmatched-Tag case
                // described above.
                allIP_SendMessage(WM_MAIN_P_SET_VOLUME, _volume, IntPtr.Zero);
            }
        }

        /// <summary>
        /// カメラタブクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        private void picCamTab_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Acts only when the tab shows the "off" image. Images are compared by reference,
                // so the tab must hold the exact imgTab01CamOff instance. A second click on the
                // active tab therefore does nothing.
                if (picCamTab.Image == imgTab01CamOff)
                {
                    // Pages 2 and 3 are reset to 0. The extraction-audio message then depends on
                    // _exAudioIconAlwaysDispleayMode: CHECK "1" when always displayed, otherwise
                    // MODE "0".
                    if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                    {
                        cameraControlPanelPage = 0;
                        if (_exAudioIconAlwaysDispleayMode)
                        {
                            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
                        }
                        else
                        {
                            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
                        }
                    }

                    // The three flags pick which operation panel is shown: camera, HDD or SD.
                    ChangeOperationPanelVisible(true, false, false);
                    picCamTab.Image = imgTab01CamOn;
                    // Whichever variant of the second tab is "on", HDD or SD, is switched to its
                    // matching "off" image.
                    if (picHddTab.Image == imgTab02HddOn)
                    {
                        picHddTab.Image = imgTab02HddOff;
                    }
                    else if (picHddTab.Image == imgTab02SdOn)
                    {
                        picHddTab.Image = imgTab02SdOff;
                    }
                    // Tab order follows the visible panel: camera combo boxes take focus stops,
                    // and the jump-interval box loses its stop.
                    cboPreset.TabStop = true;
                    cboAuto.TabStop = true;
                    cboAux.TabStop = true;
                    cboJumpInterval.TabStop = false;
                }
            }
        }

        /// <summary>
        /// HDDタブクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        private void picHddTab_MouseClick(object sender, MouseEventArgs e)
        {
            // The outcome depends on the selected area's equipment type. A Recorder opens the HDD
            // panel. An Edge opens the SD panel when the SD-off image is shown, or the HDD panel
            // when the HDD-off image is shown. Any other type, or a click on an already active
            // tab, does nothing.
            if (_areaInfo[_selectArea].imageInfo.equipmentType == (int)Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType.Recorder)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (picHddTab.Image == imgTab02HddOff)
                    {
                        if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                        {
                            cameraControlPanelPage = 0;
                            if (_exAudioIconAlwaysDispleayMode)
                            {
                                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
                            }
                            else
                            {
                                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
                            }
                        }
                        // Recorder HDD panel; here jump interval is the only combo box left as a
                        // tab stop.
                        ChangeOperationPanelVisible(false, true, false);
                        picHddTab.Image = imgTab02HddOn;
                        if (picCamTab.Image == imgTab01CamOn)
                        {
                            picCamTab.Image = imgTab01CamOff;
                        }
                        cboPreset.TabStop = false;
                        cboAuto.TabStop = false;
                        cboAux.TabStop = false;
                        cboJumpInterval.TabStop = true;
                    }
                }
            }
            else if (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // For Edge equipment the tab can show either image set, and the current image
                    // decides the panel.
                    if (picHddTab.Image == imgTab02SdOff)
                    {
                        if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                        {
                            cameraControlPanelPage = 0;
                            if (_exAudioIconAlwaysDispleayMode)
                            {
                                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
                            }
                            else
                            {
                                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
                            }
                        }
                        // The third flag shows the SD panel; no combo box keeps a tab stop here.
                        ChangeOperationPanelVisible(false, false, true);
                        picHddTab.Image = imgTab02SdOn;
                        if (picCamTab.Image == imgTab01CamOn)
                        {
                            picCamTab.Image = imgTab01CamOff;
                        }
                        cboPreset.TabStop = false;
                        cboAuto.TabStop = false;
                        cboAux.TabStop = false;
                        cboJumpInterval.TabStop = false;
                    }
                    else if (picHddTab.Image == imgTab02HddOff)
                    {
                        if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                        {
                            cameraControlPanelPage = 0;
                            if (_exAudioIconAlwaysDispleayMode)
                            {
                                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
                            }
                            else
                            {
                                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
                            }
                        }
                        // HDD panel for Edge equipment; unlike the Recorder branch, jump interval
                        // also stays out of the tab order.
                        ChangeOperationPanelVisible(false, true, false);
                        picHddTab.Image = imgTab02HddOn;
                        if (picCamTab.Image == imgTab01CamOn)
                        {
                            picCamTab.Image = imgTab01CamOff;
                        }
                        cboPreset.TabStop = false;
                        cboAuto.TabStop = false;
                        cboAux.TabStop = false;
                        cboJumpInterval.TabStop = false;
                    }
                }
            }
        }

        /// <summary>
        /// ズーム(-)ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        public void picMinusZoom_MouseDown(object sender, MouseEventArgs e)
        {
            // Public with null-tolerant e, and active only when JudgeLiveIPCroppingMode returns
            // CAM_DIVID_NOT_LIVEIP. The message target is "areaMode,area", with area forced to 0
            // in full-screen mode. Example: if (int)_areaMode were 3 and _selectArea 2, the string
            // is "3,2". The wait cursor is always reset in finally.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (JudgeLiveIPCroppingMode() == CAM_DIVID_NOT_LIVEIP)
                {
                    APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "picMinusZoom_MouseDown()");

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        string msg;
                        // "d" with the invariant culture gives plain decimal digits whatever the
                        // user's regional settings, so the receiver can parse the string reliably.
                        msg = ((int)_areaMode).ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        msg = msg + ",";
                        if (_areaMode == AREA_ALL) //全画面モード時
                        {
                            // In full-screen mode area 0 is sent whatever _selectArea holds.
                            msg = msg + "0";
                        }
                        else
                        {
                            msg = msg + _selectArea.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        allIP_SendMessageString(WM_MAIN_P_CAM_ZOOM_MINUS, msg);
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_MINUS", true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// ズーム(+)ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        public void picPlusZoom_MouseDown(object sender, MouseEventArgs e)
        {
            // Same target string and guards as zoom minus, with the zoom-plus message and log
            // entry.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (JudgeLiveIPCroppingMode() == CAM_DIVID_NOT_LIVEIP)
                {
                    APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "picPlusZoom_MouseDown()");

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        string msg;
                        msg = ((int)_areaMode).ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        msg = msg + ",";
                        if (_areaMode == AREA_ALL) //全画面モード時
                        {
                            msg = msg + "0";
                        }
                        else
                        {
                            msg = msg + _selectArea.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        allIP_SendMessageString(WM_MAIN_P_CAM_ZOOM_PLUS, msg);
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_PLUS", true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// ズームクリック解除
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        public void picZoom_MouseUp(object sender, MouseEventArgs e)
        {
            // Sends zoom stop with the same target string. It has no cropping-mode check and no
            // operation log, so releasing the button always sends the stop after a zoom press.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "picZoom_MouseUp()");

                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    string msg;
                    msg = ((int)_areaMode).ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                    msg = msg + ",";
                    if (_areaMode == AREA_ALL) //全画面モード時
                    {
                        msg = msg + "0";
                    }
                    else
                    {
                        msg = msg + _selectArea.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    allIP_SendMessageString(WM_MAIN_P_CAM_ZOOM_STOP, msg);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// ズームリセットボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        private void picResetZoom_MouseDown(object sender, MouseEventArgs e)
        {
            // Private, but also accepts a null e. It resets zoom for the same target string, under
            // the same cropping-mode guard as the zoom buttons.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (JudgeLiveIPCroppingMode() == CAM_DIVID_NOT_LIVEIP)
                {
                    APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "picResetZoom_MouseDown()");

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        string msg;
                        msg = ((int)_areaMode).ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        msg = msg + ",";
                        if (_areaMode == AREA_ALL) //全画面モード時
                        {
                            msg = msg + "0";
                        }
                        else
                        {
                            msg = msg + _selectArea.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        allIP_SendMessageString(WM_MAIN_P_CAM_ZOOM_RESET, msg);
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_RESET", true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// フォーカス(自動)クリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        public void picAutoFocus_MouseClick(object sender, MouseEventArgs e)
        {
            // Needs playback stopped as well as the non-cropping mode. JudgmentFlag is cleared for
            // the duration, and finally restores it together with the cursor.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (_playState == PlayStateConstant.STOP && JudgeLiveIPCroppingMode() == CAM_DIVID_NOT_LIVEIP)
                {
                    APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "picAutoFocus_MouseClick()");

                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        string msg;
                        msg = ((int)_areaMode).ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        msg = msg + ",";
                        if (_areaMode == AREA_ALL) //全画面モード時
                        {
                            msg = msg + "0";
                        }
                        else
                        {
                            msg = msg + _selectArea.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        allIP_SendMessageString(WM_MAIN_P_CAM_FOCUS_AUTO, msg);
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO", true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// フォーカス(近)クリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        public void picNearFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts near focus on the target area while the button is held. picFocus_MouseUp
            // sends the stop.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (_playState == PlayStateConstant.STOP && JudgeLiveIPCroppingMode() == CAM_DIVID_NOT_LIVEIP)
                {
                    APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "picNearFocus_MouseDown()");

                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;

                        string msg;
                        msg = ((int)_areaMode).ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        msg = msg + ",";
                        if (_areaMode == AREA_ALL) //全画面モード時
                        {
                            msg = msg + "0";
                        }
                        else
                        {
                            msg = msg + _selectArea.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        allIP_SendMessageString(WM_MAIN_P_NEAR_FOCUS, msg);
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_NEAR", true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// フォーカス(遠)クリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        public void picFarFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // Mirror of near focus with the far-focus message and its log key.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (_playState == PlayStateConstant.STOP && JudgeLiveIPCroppingMode() == CAM_DIVID_NOT_LIVEIP)
                {
                    APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "picFarFocus_MouseDown()");

                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;

                        string msg;
                        msg = ((int)_areaMode).ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        msg = msg + ",";
                        if (_areaMode == AREA_ALL) //全画面モード時
                        {
                            msg = msg + "0";
                        }
                        else
                        {
                            msg = msg + _selectArea.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        allIP_SendMessageString(WM_MAIN_P_FAR_FOCUS, msg);
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_LONG", true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// フォーカスクリック解除
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        public void picFocus_MouseUp(object sender, MouseEventArgs e)
        {
            // Checks only that playback is stopped, not the cropping mode, so a focus press is
            // still stopped on release. Like zoom stop, it writes no operation log.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (_playState == PlayStateConstant.STOP)
                {
                    APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "picFocus_MouseUp()");


                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;

                        string msg;
                        msg = ((int)_areaMode).ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        msg = msg + ",";
                        if (_areaMode == AREA_ALL) //全画面モード時
                        {
                            msg = msg + "0";
                        }
                        else
                        {
                            msg = msg + _selectArea.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        allIP_SendMessageString(WM_MAIN_P_FOCUS_STOP, msg);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// 自動運転開始ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param> 
        public void picStartAuto_MouseClick(object sender, MouseEventArgs e)
        {
            // Needs playback stopped and the non-cropping mode. cboAuto.SelectedIndex picks one of
            // eight auto-run messages (0 to 7), all sharing the same target string. Example: index
            // 4 sends the first patrol message. Any other index, such as -1 with nothing selected,
            // sends nothing.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (_playState == PlayStateConstant.STOP && JudgeLiveIPCroppingMode() == CAM_DIVID_NOT_LIVEIP)
                {
                    APLog.Print(TRACE, APLog.LogLevel.DEBUG5, "picStartAuto_MouseClick()");

                    try
                    {
                        string msg;
                        // The same "areaMode,area" encoding as the other camera buttons. Here it
                        // is built before JudgmentFlag is cleared, inside the try, so finally
                        // still sets the flag to true.
                        int enumListIndex = (int)_areaMode;
                        msg = enumListIndex.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        msg = msg + ",";
                        if (_areaMode == AREA_ALL) //全画面モード時
                        {
                            msg = msg + "0";
                        }
                        else
                        {
                            msg = msg + _selectArea.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        // The case numbers depend on the order of items in cboAuto; reordering the
                        // list changes which command each entry sends.
                        switch (cboAuto.SelectedIndex)
                        {
                            case 0: //自動追尾
                                allIP_SendMessageString(WM_MAIN_P_CAM_AUTO_TRACKING, msg);
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true);
                                break;

                            case 1: //自動パン
                                allIP_SendMessageString(WM_MAIN_P_CAM_AUTO_PANNING, msg);
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PAN", true, true);
                                break;

                            case 2: //プリセット シーケンス
                                allIP_SendMessageString(WM_MAIN_P_CAM_AUTO_PRESET, msg);
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_SEQUENCE", true, true);
                                break;

                            case 3: //自動スイング
                                allIP_SendMessageString(WM_MAIN_P_CAM_AUTO_SORT, msg);
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_SORT", true, true);
                                break;

                            case 4: //自動パトロール1
                                allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL, msg);
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL1", true, true);
                                break;

                            case 5: // 自動パトロール2
                                allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL2, msg);
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL2", true, true);
                                break;

                            case 6: // 自動パトロール3
                                allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL3, msg);
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL3", true, true);
                                break;

                            case 7: // 自動パトロール4
                                allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL4, msg);
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL4", true, true);
                                break;
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }
        #endregion
    }
}
