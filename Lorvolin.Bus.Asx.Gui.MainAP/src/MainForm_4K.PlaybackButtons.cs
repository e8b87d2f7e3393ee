/*
 * Turns clicks on the main form's playback, recording, text-input and manual-alarm buttons into
 * commands sent to the IP display processes. Most handlers accept only a left click or a null
 * event argument, so code can call them directly with null. The playback handlers check
 * `_playState` and the selected area's `equipmentType`. When SD playback is running on an Edge
 * area, they build a command string through `EdgeCommonManager` and send it on
 * `WMP_MAIN_P_EDGE_RECORDING_CONTROL`; otherwise they send an `HDD_CMD` value on
 * `WM_MAIN_P_HDD_COMMAND`. Many handlers clear `_cu950ControllerEventManager.JudgmentFlag` and
 * show a wait cursor, then restore both in a `finally` block, so the state is reset even when a
 * send throws.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
            /// <summary>
            /// In Live state this does nothing unless the POS search monitor is shown. In recorded
            /// playback it steps backward, using either an Edge SD time jump or the `REVERSE_SKIP`
            /// HDD command.
            /// </summary>
            public void picReverseSkip_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // A null `e` is treated like a left click, so other code can invoke this handler
                // with `(null, null)`.
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    // Any state other than Live counts as playback here, including `PlaySD` on a
                    // non-Edge area, which takes the HDD branch below.
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picReverseSkip_MouseClick()");
                        try
                        {
                            // `JudgmentFlag` stays false only while the command is sent and
                            // logged; the `finally` block sets it back to true whether or not a
                            // send fails.
                            this._cu950ControllerEventManager.JudgmentFlag = false;
                            this.Cursor = Cursors.WaitCursor;
                            // Both conditions must hold for the Edge path: `_playState` is
                            // `PlaySD` and the area at `_selectArea` reports the Edge equipment
                            // type. Any other combination falls through to the HDD command.
                            if ((this._playState == ImageAreaUC.PlayStateType.PlaySD) &&
                                (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
                            {
                                // Sent before `_playTime.Gmt` is read on the next lines, because
                                // that value is the reference from which the previous time is
                                // looked up.
                                allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, System.IntPtr.Zero);
                                DateTime backDateTime;
                                // When `GetPrevDateTime` returns false, no Edge message is sent,
                                // but the operation log below is still written.
                                if (EdgeCommonManager.Instance.GetPrevDateTime(_playTime.Gmt, out backDateTime))
                                {
                                    AsDateTime asDateTime = new AsDateTime(backDateTime);
                                    // The jump interval for Edge playback comes from
                                    // `cboSDJumpInterval`, not from `cboJumpInterval`, which the
                                    // HDD jump commands use.
                                    string message = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.JumpPlayTime, -1, cboSDJumpInterval.SelectedIndex, asDateTime);
                                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, message);
                                }
                            }
                            else
                            {
                                // The HDD reverse skip carries no argument, so `IntPtr.Zero` is
                                // passed.
                                allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.REVERSE_SKIP, IntPtr.Zero);
                            }
                            // Written after either branch, including the Edge case where no
                            // previous time was found and nothing was sent.
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            this._cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                    else if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                    {
                        // Reached only in Live state. The command goes to the POS search view with
                        // null arguments, and no cursor or `JudgmentFlag` change is made.
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            this._aeSearchForPos.ReverseSkip(null, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Unlike the skip handlers, this one leaves `JudgmentFlag` untouched. It refuses Edge
            /// SD playback by returning early, and it stops when the PC-MOR check fails.
            /// </summary>
            private void picReversePlay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picReversePlay_MouseClick()");
                        if ((_playState == ImageAreaUC.PlayStateType.PlaySD) && (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
                        {
                            // This return happens before the `try` block, so no cursor change,
                            // command or log entry occurs for Edge SD playback.
                            return;
                        }

                        // Both `_pcMorCheckFlag` and `JudgeAllLiveIPPCMORMode()` must be true to
                        // abort. The error dialog is shown and no command is sent.
                        if (_pcMorCheckFlag && JudgeAllLiveIPPCMORMode())
                        {
                            PCMORErrorMassageDisplay();
                            return;
                        }

                        // With the MFP option licensed, enhancement is switched off (`false`)
                        // before reverse play. The Play and Stop handlers pass `true` instead.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MFP))
                        {
                            this.ChangeEnhancementEnable(false, this._areaMode);
                        }

                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // Only the HDD path exists for reverse play, because the Edge SD case
                            // already returned above.
                            allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.REVERSE_PLAY, IntPtr.Zero);
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                    {
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            // Live-state path: reverse play is forwarded to the POS search view.
                            this._aeSearchForPos.ReversePlay(null, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Play runs in every state, including Live, because this is how playback starts. The
            /// POS search view, area-mode reduction and Live-to-Play transition are all handled
            /// here.
            /// </summary>
            public void picPlay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    // Nothing after this line is reached for a right or middle click.
                    APLog.Print("MainForm", APLog.LogLevel.INFO, "picPlay_MouseClick()");
                    try
                    {
                        // 再生操作の時のみ再生と同時に連画データの破棄動作を行う
                        this._cu950ControllerEventManager.DisposeDataMode = true;

                        // The control timer is stopped before anything else, so it cannot fire
                        // while play is being set up.
                        StopControlTimer();

                        // The POS search view takes the play command instead. The `return` still
                        // runs the `finally` block, which resets `DisposeDataMode` to false,
                        // `JudgmentFlag` to true and the cursor to default.
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            this._aeSearchForPos.Play(null, null);
                            return;
                        }

                        // Play re-enables enhancement (`true`) when MFP is licensed, the opposite
                        // of the trick-play handlers.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MFP))
                        {
                            this.ChangeEnhancementEnable(true, this._areaMode);
                        }

                        // Called before any area-mode change or play command is sent.
                        StopImageAreaReportEntry();

                        // Only the 25-, 36-, 49- and 64-area layouts are reduced. Layouts of 16 or
                        // fewer areas keep their current mode and skip the resend below.
                        if ((this._areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode)
                            || (this._areaMode == ImageAreaUC.AreaModeType.ThirtySixMode)
                            || (this._areaMode == ImageAreaUC.AreaModeType.FortyNineMode)
                            || (this._areaMode == ImageAreaUC.AreaModeType.SixtyFourMode))
                        {
                            // 再生表示時は16分割モードにする

                            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, System.IntPtr.Zero);

                            // 処理前に表示モードとExPandAreaを16分割モードと選択状態に戻す
                            this._areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                            // The display area is resized after `_areaMode` is set to
                            // `SixteenMode`, so the new layout is what gets applied.
                            this.liveMainFormIP_resize();     // IP表示エリアを変更する
                            // `_selectArea` is passed by reference, so the `SelectArea` value
                            // serialized below is whatever this call leaves in it.
                            this.selectAreaNoCheck(this._areaMode, ref this._selectArea);

                            // Called with the already-updated 16-area mode.
                            this.ChangeRaiseNumberOfArea(_areaMode);


                            // AreaModeとSelectAreaの情報をライブIPに送る
                            string areaData = "";
                            // All 64 area entries are serialized whatever the current layout is,
                            // so the receiving processes get the full `_areaInfo` table.
                            for (int areaID = 0; areaID < 64; areaID++)
                            {
                                areaData = areaData + imageInfoToString(areaID, this._areaInfo);
                            }

                            // AreaModeを送る
                            areaData = areaData + "AreaMode:";
                            // The enum is sent as its integer value between `AreaMode:` markers.
                            areaData = areaData + ((int)this._areaMode).ToString();
                            areaData = areaData + ":AreaMode";

                            // SelectAreaを送る
                            areaData = areaData + "SelectArea:";
                            // Example: if `_selectArea` is 5, this section appends
                            // `SelectArea:5:SelectArea` after the `AreaMode` block.
                            areaData = areaData + this._selectArea.ToString();
                            areaData = areaData + ":SelectArea";

                            // `m_MutexMessage` is held across both sends, and `ReleaseMutex`
                            // follows them, so the stop-all and image-info messages are issued
                            // together under the lock.
                            WaitMutex(m_MutexMessage, -1);
                            // All areas are stopped first, then the new area layout and selection
                            // are pushed with `WMP_IMAGE_INFO_SET`.
                            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, System.IntPtr.Zero);
                            allIP_SendMessageString(WMP_IMAGE_INFO_SET, areaData);
                            ReleaseMutex(m_MutexMessage);
                            // The selection frame is redrawn after the new layout has been sent.
                            this.imageArea_AreaClick();//画像の枠表示処理
                        }

                        // `JudgmentFlag` is cleared and the controller event manager is cleared
                        // before the play command is sent. The `finally` block sets the flag back
                        // to true.
                        this._cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        this._cu950ControllerEventManager.Clear();
                        // This is the negation of the Edge SD test used elsewhere. Every case
                        // except Edge SD playback takes the HDD path.
                        if ((this._playState != ImageAreaUC.PlayStateType.PlaySD) || (this._areaInfo[this._selectArea].imageInfo.equipmentType != (int)ImageAreaUC.EquipmentType.Edge))
                        {
                            // Only Live becomes Play here. `PlaySD` and other playback states are
                            // left as they are.
                            if (this._playState == ImageAreaUC.PlayStateType.Live)
                            {
                                this._playState = ImageAreaUC.PlayStateType.Play;
                            }
                            // The play command is followed by `WM_MAIN_P_AREA_IMAGEON` to update
                            // the image-visible state during playback.
                            allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.PLAY, IntPtr.Zero);
                            //再生中カーソルビジブルﾌﾗｸﾞ更新
                            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, System.IntPtr.Zero);
                        }
                        else
                        {
                            // Edge SD play passes -1 for both numeric arguments and no date.
                            string message = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.Play, -1, -1, null);
                            allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, message);
                        }

                        // The log entry and `_goToDate` are both gated by `_outputAplLogFlg`.
                        // `_goToDate` is set only when the state is now Play, which includes the
                        // Live-to-Play case above.
                        if (this._outputAplLogFlg)
                        {
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY");

                            if (this._playState == ImageAreaUC.PlayStateType.Play)
                            {
                                this._goToDate = true;
                            }
                        }
                    }
                    finally
                    {
                        // All three resets run even if a send or the POS call threw.
                        // `DisposeDataMode` is true only for the duration of this handler.
                        this.Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.DisposeDataMode = false;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }

                }
            }

            /// <summary>
            /// Mirrors the reverse skip handler, but moves forward: it uses `GetNextDateTime` and
            /// `SkipPlayTime` for Edge SD playback, and `HDD_CMD.SKIP` otherwise.
            /// </summary>
            public void picSkip_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picSkip_MouseClick()");
                        try
                        {
                            this._cu950ControllerEventManager.JudgmentFlag = false;
                            this.Cursor = Cursors.WaitCursor;
                            if ((this._playState == ImageAreaUC.PlayStateType.PlaySD)
                                && (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
                            {
                                // The current play time is requested first, because
                                // `_playTime.Gmt` is the reference for finding the next time.
                                allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, System.IntPtr.Zero);
                                DateTime nextDateTime;
                                // If no next time is found, nothing is sent, but the operation log
                                // is still written.
                                if (EdgeCommonManager.Instance.GetNextDateTime(_playTime.Gmt, out nextDateTime))
                                {
                                    AsDateTime asDateTime = new AsDateTime(nextDateTime);
                                    string message = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.SkipPlayTime, -1, cboSDJumpInterval.SelectedIndex, asDateTime);
                                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, message);
                                }
                            }
                            else
                            {
                                // The HDD skip carries no argument.
                                allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.SKIP, IntPtr.Zero);
                            }
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            this._cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                    else if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                    {
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            this._aeSearchForPos.Skip(null, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Like reverse play, this leaves `JudgmentFlag` unchanged and runs the PC-MOR check.
            /// Unlike reverse play, it supports Edge SD playback through a `HighSpeedPlay` message.
            /// </summary>
            public void picHighSpeedPlay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picHighSpeedPlay_MouseClick()");
                        // A failed PC-MOR check shows the error and returns before the cursor or
                        // any command is touched.
                        if (_pcMorCheckFlag && JudgeAllLiveIPPCMORMode())
                        {
                            PCMORErrorMassageDisplay();
                            return;
                        }
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MFP))
                        {
                            this.ChangeEnhancementEnable(false, this._areaMode);
                        }
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // Edge SD playback needs no interval or time for high-speed play, so
                            // -1, -1 and null are passed.
                            if ((this._playState == ImageAreaUC.PlayStateType.PlaySD) && (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
                            {
                                string message = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.HighSpeedPlay, -1, -1, null);
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, message);
                            }
                            else
                            {
                                // Any other playback sends `HI_PLAY` with no argument.
                                allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.HI_PLAY, IntPtr.Zero);
                            }
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                    {
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            // In Live state, the POS search view receives this as `FastPlay`.
                            this._aeSearchForPos.FastPlay(null, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Jumps backward by a chosen interval. Edge SD playback reads `cboSDJumpInterval`,
            /// while HDD playback passes `cboJumpInterval.SelectedIndex` as the message argument.
            /// </summary>
            public void picReverseJump_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picReverseJump_MouseClick()");
                        try
                        {
                            this._cu950ControllerEventManager.JudgmentFlag = false;
                            this.Cursor = Cursors.WaitCursor;
                            // Unlike reverse skip, the Edge reverse jump does not query the play
                            // time first, and it passes a null date.
                            if ((this._playState == ImageAreaUC.PlayStateType.PlaySD) && (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
                            {
                                string message = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.ReverseJump, -1, cboSDJumpInterval.SelectedIndex, null);
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, message);
                            }
                            else
                            {
                                // The selected index itself is sent as the `IntPtr` argument. For
                                // example, index 2 is sent as 2, and -1 is sent when nothing is
                                // selected.
                                allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.REVERSE_JUMP, (System.IntPtr)cboJumpInterval.SelectedIndex);
                            }
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            this._cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                    else if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                    {
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            // The POS-side reverse jump is handled by a form method rather than by
                            // `_aeSearchForPos`.
                            this.ReverseJumpForPOS(null, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Has no Edge SD support (it returns early), has a PC-MOR check, and clears
            /// `JudgmentFlag` while sending `REVERSE_SCENESENDING`.
            /// </summary>
            public void picReverseSceneSending_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picReverseSceneSending_MouseClick()");
                        if ((_playState == ImageAreaUC.PlayStateType.PlaySD) && (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
                        {
                            // Returns before logging or any cursor change, so Edge SD playback
                            // ignores this button.
                            return;
                        }
                        if (_pcMorCheckFlag && JudgeAllLiveIPPCMORMode())
                        {
                            PCMORErrorMassageDisplay();
                            return;
                        }

                        // The enhancement option is disabled only after both early-return checks
                        // have passed.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MFP))
                        {
                            this.ChangeEnhancementEnable(false, this._areaMode);
                        }

                        try
                        {
                            this._cu950ControllerEventManager.JudgmentFlag = false;
                            this.Cursor = Cursors.WaitCursor;
                            // The HDD command has no argument.
                            allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.REVERSE_SCENESENDING, IntPtr.Zero);
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            this._cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                    else if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                    {
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            // In Live state with the POS search monitor shown, this maps to
                            // `PrevFrame`.
                            this._aeSearchForPos.PrevFrame(null, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Pauses playback, using a `Pause` message for Edge SD and `PLAYSTOP` for everything
            /// else.
            /// </summary>
            public void picTemporaryStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picTemporaryStop_MouseClick()");
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MFP))
                        {
                            // MFP enhancement is disabled while paused.
                            this.ChangeEnhancementEnable(false, this._areaMode);
                        }
                        try
                        {
                            this._cu950ControllerEventManager.JudgmentFlag = false;
                            this.Cursor = Cursors.WaitCursor;
                            if ((this._playState == ImageAreaUC.PlayStateType.PlaySD) && (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
                            {
                                // The Edge pause needs no interval or time.
                                string message = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.Pause, -1, -1, null);
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, message);
                            }
                            else
                            {
                                allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.PLAYSTOP, IntPtr.Zero);
                            }
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            this._cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                    else if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                    {
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            // The POS search view receives this as `Pause`.
                            this._aeSearchForPos.Pause(null, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Stop has no Live-state branch, so clicking it in Live state, even with the POS
            /// search monitor shown, does nothing.
            /// </summary>
            public void picStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picStop_MouseClick()");
                        try
                        {
                            // As with Play, `DisposeDataMode` is set for the whole handler and
                            // reset in `finally`.
                            this._cu950ControllerEventManager.DisposeDataMode = true;

                            // The control timer is stopped before the mode changes, in the same
                            // order as in the Play handler.
                            StopControlTimer();

                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MFP))
                            {
                                this.ChangeEnhancementEnable(true, this._areaMode);
                            }
                            this._cu950ControllerEventManager.JudgmentFlag = false;
                            this.Cursor = Cursors.WaitCursor;
                            // The SD play display is set to Stop before branching. The Edge branch
                            // sets it again after changing `_playState` to Live.
                            this.SetDisplaySdPlayMode(SdSearchStatus.Stop);
                            if ((this._playState != ImageAreaUC.PlayStateType.PlaySD) || (this._areaInfo[this._selectArea].imageInfo.equipmentType != (int)ImageAreaUC.EquipmentType.Edge))
                            {
                                // For non-Edge or non-SD playback, the state transition is left to
                                // `StopPlay()`. This handler does not set `_playState` on that
                                // path.
                                StopPlay();
                            }
                            else
                            {
                                       string message = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.Stop, -1, -1, null);
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, message);
                                // For Edge SD playback, Live is set here directly after the stop
                                // message is sent.
                                _playState = ImageAreaUC.PlayStateType.Live;
                                // ﾗｲﾌﾞ画像の表示設定により顔枠、AvmdInfoの入力制限解除
                                if (!this.mnuEvMode.Checked)
                                {
                                    this.mnuFaceFrame.Enabled = true;
                                    this.mnuAvmdInfo.Enabled = true;
                                }

                                SetDisplaySdPlayMode(SdSearchStatus.Stop);
                            }
                            // Stop writes its own log key, distinct from the one used by the other
                            // controls.
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY_STOP");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            this._cu950ControllerEventManager.DisposeDataMode = false;
                            this._cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                }
            }

            /// <summary>
            /// Steps forward by scene with `SCENESENDING`. It ignores Edge SD playback by returning
            /// early and, unlike reverse scene sending, has no PC-MOR check.
            /// </summary>
            public void picSceneSending_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picSceneSending_MouseClick()");
                        // This return happens before any cursor or flag change.
                        if ((_playState == ImageAreaUC.PlayStateType.PlaySD) && (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
                        {
                            return;
                        }

                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MFP))
                        {
                            this.ChangeEnhancementEnable(false, this._areaMode);
                        }
                        try
                        {
                            this._cu950ControllerEventManager.JudgmentFlag = false;
                            this.Cursor = Cursors.WaitCursor;
                            allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.SCENESENDING, IntPtr.Zero);
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            this._cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                    else if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                    {
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            // In Live state this maps to `NextFrame` on the POS search view.
                            this._aeSearchForPos.NextFrame(null, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Forward counterpart of the reverse jump handler, using the same two interval combo
            /// boxes.
            /// </summary>
            public void picJump_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if (this._playState != ImageAreaUC.PlayStateType.Live)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "picJump_MouseClick()");
                        try
                        {
                            this._cu950ControllerEventManager.JudgmentFlag = false;
                            this.Cursor = Cursors.WaitCursor;
                            if ((this._playState == ImageAreaUC.PlayStateType.PlaySD) && (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
                            {
                                // The Edge jump takes its interval index from `cboSDJumpInterval`
                                // and passes no date.
                                string message = EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.Jump, -1, cboSDJumpInterval.SelectedIndex, null);
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, message);
                            }
                            else
                            {
                                // The HDD jump sends the `cboJumpInterval` selected index as its
                                // argument, the same as `REVERSE_JUMP`.
                                allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.JUMP, (System.IntPtr)cboJumpInterval.SelectedIndex);
                            }
                            OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            this._cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                    else if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
                    {
                        if (this._isPOSSearchMonitorDisplay == true)
                        {
                            // The POS-side jump goes through a form method, as with the reverse
                            // jump.
                            this.JumpForPOS(null, null);
                        }
                    }
                }
            }

        /// <summary>
        /// Sends `SPEEDUP` with `_selectArea` as the argument instead of zero. It has no Edge
        /// branch, no POS branch and no `JudgmentFlag` change.
        /// </summary>
        private void picSpeedup_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print("MainForm", APLog.LogLevel.INFO, "picSpeedup_MouseClick()");
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MFP))
                    {
                        this.ChangeEnhancementEnable(false, this._areaMode);
                    }
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.SPEEDUP, (System.IntPtr)_selectArea);
                        // Uses the four-argument logging overload with `true, true, false`, like
                        // the other non-transport buttons below.
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Same shape as the speed-up handler, but sends `SPEEDDOWN` for the selected area.
        /// </summary>
        private void picSpeedDown_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print("MainForm", APLog.LogLevel.INFO, "picSpeedDown_MouseClick()");
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MFP))
                    {
                        this.ChangeEnhancementEnable(false, this._areaMode);
                    }
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The selected area index is cast to `IntPtr` as the command argument.
                        allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.SPEEDDOWN, (System.IntPtr)_selectArea);
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
        
        /// <summary>
        /// OSD入力ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picInputText_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only runs outside Live state.
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                if (_playState != ImageAreaUC.PlayStateType.Live)
                {
                    // ﾛｸﾞ
                    APLog.Print("MainForm", APLog.LogLevel.INFO, "picInputText_MouseClick()");

                    // `_cameraTextRet` and `_cameraText` are read right after this request, so the
                    // switch and dialog below depend on the values they hold at that point.
                    allIP_SendMessage(WM_MAIN_P_GET_CAMERA_TEXT, 0, System.IntPtr.Zero);

                    // Only `Ok` opens the dialog and `Ng` shows a warning. Any other value returns
                    // with no feedback.
                    switch (_cameraTextRet)
                    {
                        // OSD入力可
                        case TextRet.Ok:
                            {
                                // OSD入力ﾀﾞｲｱﾛｸﾞ設定
                                CommentInputDialog cInput = new CommentInputDialog(_cameraText);

                                // Making the dialog an owned form keeps it tied to the main form
                                // while it is shown.
                                AddOwnedForm(cInput);

                                // The dialog is modal, so the code below runs only after it
                                // closes.
                                cInput.ShowDialog();

                                // The text is sent and logged only on OK. A cancelled dialog sends
                                // nothing.
                                if (cInput.DialogResult == DialogResult.OK)
                                {
                                    // ﾒｯｾｰｼﾞ送信
                                    allIP_SendMessageString(WMP_MAIN_P_SET_CAMERA_TEXT, cInput.CameraText);

                                    // 操作ﾛｸﾞを出力
                                    OperationLogWriterLap("OPE_LOG_REP_CLICK_TEXT", true, true, false);
                                }

                                // Forms shown with `ShowDialog` are not disposed when closed, so
                                // it is disposed here after its result and text have been read.
                                cInput.Dispose();
                                break;
                            }

                        // MPEGｱｸｾｽ禁止状態
                        case TextRet.Ng:
                            // The message and title are loaded from the form's resource manager,
                            // and the dialog offers only OK.
                            MessageBox.Show(_mainRM.GetString("MF_MSG_HDDTEXT_STOP"),
                                _mainRM.GetString("MF_MSG_HDDTEXT_STOP_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;

                        // Unhandled return values are deliberately ignored.
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 手動アラームボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picManualAlarm_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // There is no play-state check, so the manual alarm can be sent in Live state as well
            // as during playback.
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                // ﾛｸﾞ
                APLog.Print("MainForm", APLog.LogLevel.INFO, "picManualAlarm_MouseClick()");

                // The alarm message carries no data, and the cursor is reset in `finally` even if
                // the send fails.
                try
                {
                    Cursor = Cursors.WaitCursor;

                    // 手動アラーム送信
                    allIP_SendMessage(WM_MAIN_P_MANUAL_ALARM, 0, System.IntPtr.Zero);

                    // 操作ﾛｸﾞを出力
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_MANUAL_ALARM", true, true, false);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 早戻し/早送りの時間間隔の選択番号を時間へ変換するメソッド
        /// </summary>
        /// <param name="index">選択された時間間隔の番号</param>
        /// <returns> 指定された時間分進める/戻す</returns>
        private TimeSpan ChangesCboJumpIntervalTextIntoTime(int index)
        {
            // Maps the jump-interval combo index to a duration, for example index 3 becomes 10
            // minutes. Any index outside 0 to 5, including -1 when nothing is selected, yields
            // `TimeSpan.Zero`.
            TimeSpan jumpTime;

            switch (index)
            {
                case 0: //00:00:30
                    jumpTime = new TimeSpan(0, 0, 30);
                    break;
                case 1: //00:01:00
                    jumpTime = new TimeSpan(0, 1, 00);
                    break;
                case 2: //00:05:00
                    jumpTime = new TimeSpan(0, 5, 00);
                    break;
                case 3: //00:10:00
                    jumpTime = new TimeSpan(0, 10, 00);
                    break;
                case 4: //00:30:00
                    jumpTime = new TimeSpan(0, 30, 00);
                    break;
                case 5: //01:00:00
                    // 60 minutes is normalized by `TimeSpan` to 01:00:00, the same as one hour.
                    jumpTime = new TimeSpan(0, 60, 00);
                    break;
                default:
                    // The zero-length fallback means an unknown index produces no movement rather
                    // than an error.
                    jumpTime = new TimeSpan(0, 00, 00);
                    break;
            }

            // 求めた値をTimespan型で返す
            return jumpTime;
        }

        /// <summary>
        /// Has no play-state check, so recording can start from any state. The branch depends only
        /// on whether the selected area is an Edge device.
        /// </summary>
        public void picRecordingStart_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e == null) || (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "picRecordingStart_MouseClick()");
                try
                {
                    // The SD recording handler below also runs while `JudgmentFlag` is false and
                    // the wait cursor is shown. Both are restored only after it returns.
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // For non-Edge areas the log entry is written before `REC_START` is sent, so
                    // the attempt is recorded even if the send throws.
                    if (this._areaInfo[this._selectArea].imageInfo.equipmentType != (int)ImageAreaUC.EquipmentType.Edge)
                    {
                        OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START");
                        allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.REC_START, IntPtr.Zero);
                    }
                    else
                    {
                        // Edge areas delegate to the SD recording handler with null arguments,
                        // which that handler's null-event check is expected to accept.
                        picSDRecordingStart_MouseClick(null, null);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    this._cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }
    }
}
