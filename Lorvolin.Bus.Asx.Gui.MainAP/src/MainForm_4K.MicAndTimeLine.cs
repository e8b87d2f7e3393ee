namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
    using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
    using Lorvolin.Bus.Asx.Logic.AsDB;

    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.FW.Account;

    /// <summary>
    /// メインフォーム(1~16ch用)
    /// </summary>
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
        #region メソッド

        #region SDレコーディング停止ボタンクリック処理
        /// <summary>
        /// SDレコーディング停止ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">マウスイベントデータ</param>
        public void picSDRecordingStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A null event argument is treated like a left click, so code can call this handler
            // directly with null arguments, as the time-line handlers below do for other buttons;
            // a press of any other mouse button is ignored.
            if (e == null || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Message, "picSDRecordingStop_MouseClick()");

                try
                {
                    // JudgmentFlag is cleared and the wait cursor shown only while the request is
                    // built and sent; the finally block restores both, even when formatting or
                    // sending throws.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP");

                    //メインAPへ
                    // Data1に2分割or全画面, Data2に選択エリア番号。格納フォーマット:"[Data1],[Data2]"
                    string strTmp = ((int)_areaMode).ToString("d") + "," ;
                    // In TwinMode the area part is fixed at 0; in any other mode the selected area
                    // index is used. For example, a mode whose integer value is 1 with _selectArea
                    // 3 gives "1,3", while TwinMode gives "<mode>,0" whatever area is selected.
                    if (_areaMode == ImageAreaUC.AreaModeType.TwinMode)
                    {
                        strTmp = strTmp + "0";
                    }
                    else
                    {
                        strTmp = strTmp + _selectArea.ToString("d");
                    }

                    // The "[mode],[area]" string built above is the whole payload of the
                    // edge-recording stop request.
                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_STOP, strTmp);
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
        #endregion

        #region SDレコーディングマウスダウンイベントハンドラ
        /// <summary>
        /// SDレコーディングマウスダウンイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">マウスイベントデータ</param>
        private void picSDRecording_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Unlike the stop handler, this one reads e.Button directly, so it needs a real event
            // argument. Only left presses are handled, and the press location is kept in
            // _clickPoint, which the Tick handler reads on every tick.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Message, "picSDRecording_MouseDown()");
                //-----　クリック座標を取得　-----
                _clickPoint = e.Location;
                // A press in the top band, Y from 1 to 29 in SD recording control client coordinates,
                // starts the timer that moves the panel up; the Tick handler repeats the same band
                // test to pick the direction.
                if (0 < _clickPoint.Y && _clickPoint.Y < 30)
                {
                    // The timer keeps running until mouse up, or until a Tick finds the stored
                    // point outside both bands.
                    SDRecButtonMovementTimer.Enabled = true;
                    return;
                }

                //担当によりパネルリサイズ変更
                if (136 < _clickPoint.Y && _clickPoint.Y < 170)
                {
                    // A press with Y from 137 to 169 starts the same timer, and the Tick handler
                    // reads this band as moving the panel down. A press outside both bands leaves
                    // the timer off.
                    SDRecButtonMovementTimer.Enabled = true;
                }
            }
        }
        #endregion

        #region SDレコーディングマウスアップイベントハンドラ
        /// <summary>
        /// SDレコーディングマウスアップイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">マウスイベントデータ</param>
        private void picSDRecording_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "picSDRecording_MouseUp()");
            // Mouse up stops movement for any button and at any location, so the panel moves only
            // while a button is held down.
            SDRecButtonMovementTimer.Enabled = false;
        }
        #endregion

        #region SDボタン移動用タイマー処理
        /// <summary>
        /// SDボタン移動用タイマー処理
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベントデータ</param>
        private void SDRecButtonMovementTimer_Tick(System.Object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "SDRecButtonMovementTimer_Tick() Start");
            // Top-band press: each tick moves pnlSD up 2 pixels while its Y is at least 50, so it
            // stops at 48 or 49 depending on where it started (50 goes to 48, 51 goes to 49). X is
            // reset to 20 on every move.
            if (0 < _clickPoint.Y && _clickPoint.Y < 30)
            {
                Point p = pnlSD.Location;
                if (p.Y >= 50)
                {
                    pnlSD.Location = new Point(20, pnlSD.Location.Y - 2);
                }
            }
            //担当によりパネルリサイズ変更
            else if (136 < _clickPoint.Y && _clickPoint.Y < 170)
            {
                Point p = pnlSD.Location;
                // Lower-band press: each tick moves the panel down 2 pixels while Y is at most
                // 212, so it ends at 213 or 214 (212 goes to 214, 211 goes to 213).
                if (p.Y <= 212)
                {
                    pnlSD.Location = new Point(20, pnlSD.Location.Y + 2);
                }
            }
            else
            {
                // A stored point in neither band, such as Y of 0 or 100, stops the timer on the
                // first tick.
                SDRecButtonMovementTimer.Enabled = false;
            }
            APLog.Print("MainForm", APLog.LogLevel.Message, "SDRecButtonMovementTimer_Tick() End");
        }
        #endregion

        #region 外部デバイス制御
        /// <summary>
        /// ExDeviceLinkage
        /// </summary>
        /// <param name="e">AlarmEventArgs</param>
        protected void ExDeviceLinkage(AlarmEventArgs e) //#53938
        {
            // Nothing runs unless external-device use is on in m_ExDeviceSetting and the
            // "ExDevice" constant equals 1; both checks must pass.
            if (m_ExDeviceSetting.ExDeviceUse) //ExDevice設定有効
            {
                //---- CU950対応のみ
                if (ConstantManager.Instance.GetAsInt("ExDevice") == 1)
                {
                    // Tracks whether output actually started; it is used only to log the case
                    // where it did not.
                    bool flgExDeviceOn = false;
                    //　CU950対応のみ

                    int fmAlarmCategory = 0;
                    // When the event carries no FMAlarmData, category 0 and score 0 are passed to
                    // the lookups, which still run with these defaults instead of being skipped.
                    double fmAlarmScore = 0;
                    if (e.FMAlarmData != null) //アラームなら
                    {
                        fmAlarmCategory = e.FMAlarmData.Category;
                        fmAlarmScore = e.FMAlarmData.Score;
                    }
                    ExDeviceLinkageModel model;

                    // The lookup uses equipment, camera, message and category. A null result means
                    // no lamp or buzzer rule matches, so only this output step is skipped; the
                    // preset lookup below runs either way.
                    model = m_ExDeviceInfoModule.GetExDeviceAlarmInfo(e.EquipmentId, e.CameraId, e.Message, fmAlarmCategory);
                    if (model != null)
                    {
                        // Init receives the model and alarm score before ExDeviceControlOn is
                        // called. A false result from ExDeviceControlOn is only logged and is not
                        // retried.
                        m_ExDeviceControl.Init(model, fmAlarmScore);
                        flgExDeviceOn = m_ExDeviceControl.ExDeviceControlOn(); //出力始動（ExDeviceControl機能ON+ランプorバザー動作有効）
                        if (!flgExDeviceOn)
                        {
                            APLog.Print("MainForm", APLog.LogLevel.Message, "ExDeviceControlOn() ランプ＆ブザー設定OFF");
                        }
                    }

                    //プリセット関連
                    ExDeviceLinkageModel presetModel = m_ExDeviceInfoModule.GetPTZPresetAlarmInfo(e.EquipmentId, e.CameraId, e.Message, fmAlarmCategory);

                    // Builds "equipmentId,targetId,cameraCh,preset" from the preset model's action
                    // target. For example, target 5 on equipment 2, channel 1, preset 3 gives
                    // "2,5,1,3".
                    if (presetModel != null)
                    {
                        string StrPTZ = "";
                        int eqId = this.GetEquipmentID(presetModel.ActionTargetID);
                        StrPTZ = eqId.ToString();
                        StrPTZ = StrPTZ + ",";
                        StrPTZ = StrPTZ + presetModel.ActionTargetID;
                        StrPTZ = StrPTZ + ",";
                        StrPTZ = StrPTZ + GetCameraCh(presetModel.ActionTargetID);
                        StrPTZ = StrPTZ + ",";
                        StrPTZ = StrPTZ + presetModel.PTZPreset;

                        // While the full-screen form is active, the string goes straight to that
                        // form instead of the message broadcast. If _flgFullScreenForm is set but
                        // _fullScreenForm is null, the linkage is dropped without a log entry.
                        if (_flgFullScreenForm == false)
                        {
                            allIP_SendMessageString(WMP_MAIN_P_PRESET_LINKAGE, StrPTZ);
                        }
                        else
                        {
                            if (_fullScreenForm != null)
                            {
                                _fullScreenForm.PTZPresetLinkage(StrPTZ);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ExDeviceBuzzer
        /// </summary>
        /// <param name="e">AlarmEventArgs</param>
        /// <returns>文字列</returns>
        protected string ExDeviceBuzzer(AlarmEventArgs e) //#53938
        {
            //値をはじめから乗せると出力されてしまうがCU950以外のものにとっては意味のある値・・・
            string strBuzzerPath = null;

            // ---- ExDevice対応　CU950対応のみ
            if (ConstantManager.Instance.GetAsInt("ExDevice") == 1)
            {
                // Returns null unless the "ExDevice" constant is 1 and a buzzer rule matches.
                // Unlike ExDeviceLinkage, it does not check m_ExDeviceSetting.ExDeviceUse. Missing
                // FMAlarmData defaults the category to 0 in the same way.
                int fmAlarmCategory = 0;
                double fmAlarmScore = 0;
                if (e.FMAlarmData != null) //アラームなら
                {
                    fmAlarmCategory = e.FMAlarmData.Category;
                    fmAlarmScore = e.FMAlarmData.Score;
                }

                ExDeviceLinkageModel model;

                // A null lookup result leaves the return value null; otherwise the model's
                // BuzzerFilePath is returned unchanged.
                model = m_ExDeviceInfoModule.GetBuzzerAlarmInfo(e.EquipmentId, e.CameraId, e.Message, fmAlarmCategory);
                if (model != null)
                {
                    strBuzzerPath = model.BuzzerFilePath;
                }
            }
            return strBuzzerPath;
            // ---- ExDevice対応　CU950対応のみ ----
        }
        #endregion

        /// <summary>
        /// 指向性マイク「音量設定」メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void picMicSetup_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "picMicSetup_MouseDown()");

            // In always-display mode, code "3" is sent before "1"; otherwise "1" is sent alone.
            // The codes pass through unchanged, and this form gives them no further meaning.
            if (!_exAudioIconAlwaysDispleayMode)
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
            }
            else
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "3");
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
            }
            // Page 2 records that the mic panel was opened from the camera operation panel.
            // picMicReturn_MouseClick reads it to restore that panel, and the audio-mode logic
            // treats 2 and 3 as "mic panel open".
            this.cameraControlPanelPage = 2;
            pnlCamOperation.Visible = false;
            pnlCamOperation.Enabled = false;
            pnlMicSetup.Visible = true;
            pnlMicSetup.Enabled = true;

            //担当によりパネルリサイズ変更
            pnlMicSetup.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 「HDD」画面用の「指向性マイク」の「音量設定」メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void picMicSetupHDD_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "picMicSetup_MouseDown()");

            if (!_exAudioIconAlwaysDispleayMode)
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
            }
            else
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "3");
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
            }
            // Page 3 marks the HDD operation panel as the one to restore; otherwise this does the
            // same as picMicSetup_MouseDown. The time-line Setup A button also reaches it with
            // null arguments, which works because neither argument is read.
            this.cameraControlPanelPage = 3;
            pnlHddOperation.Visible = false;
            pnlHddOperation.Enabled = false;
            pnlMicSetup.Visible = true;
            pnlMicSetup.Enabled = true;

            //担当によりパネルリサイズ変更
            pnlMicSetup.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 指向性マイク「戻る」メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void picMicReturn_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "picMicReturn_MouseClick()");


            // Closing sends "0", or "2" in always-display mode, in contrast to the "1" or "3","1"
            // sent on opening.
            if (!_exAudioIconAlwaysDispleayMode)
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
            }
            else
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "2");
            }

            //元のパネル
            if (this.cameraControlPanelPage == 2)
            {
                // Any page other than 2, including 3 and 0, restores the HDD panel, so a return
                // without a prior open shows pnlHddOperation.
                pnlCamOperation.Visible = true;
                pnlCamOperation.Enabled = true;
            }
            else
            {
                pnlHddOperation.Visible = true;
                pnlHddOperation.Enabled = true;
            }

            pnlMicSetup.Visible = false;
            pnlMicSetup.Enabled = false;

            //担当によりパネルリサイズ変更
            pnlMicSetup.Dock = DockStyle.Fill;
            // The reset to 0 must come before ChangeExtractionAudioIconDisplay, because that
            // method does nothing while the page is 2 or 3.
            this.cameraControlPanelPage = 0;

            ChangeExtractionAudioIconDisplay();
        }

        #region 新規追加関数
        /// <summary>
        /// ノイズリダクションOFFメニュー
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblNoiseReductionOFF_Click(object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblNoiseReductionOFF_Click()");

            // Noise reduction levels map to fixed codes: OFF is "0", low is "1" and high is "2".
            // The chosen level is not stored in this form.
            allIP_SendMessageString(WMP_MAIN_P_NOISE_REDUCTION, "0");
        }

        /// <summary>
        /// ノイズリダクション　低メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblNoiseReductionLow_Click(object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblNoiseReductionLow_Click()");

            allIP_SendMessageString(WMP_MAIN_P_NOISE_REDUCTION, "1");
        }

        /// <summary>
        /// ノイズリダクション　高メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblNoiseReductionHigh_Click(object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblNoiseReductionHigh_Click()");

            allIP_SendMessageString(WMP_MAIN_P_NOISE_REDUCTION, "2");
        }

        /// <summary>
        /// マイクの音量を下げるメニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblDecMicVolume_Click(object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblDecMicVolume_Click()");

            // _micVolume is kept within 1..16. A decrement happens only from 2 upward, so a click
            // at 1 sends nothing. For example, 5 becomes 4 and "4" is sent.
            if (_micVolume > 1)
            {
                _micVolume--;
                allIP_SendMessageString(WMP_MAIN_P_MIC_VOLUME, _micVolume.ToString());
            }
        }

        /// <summary>
        /// マイクの音量を上げるメニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblAddMicVolume_Click(object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblAddMicVolume_Click()");

            // A click at 16 is ignored; 15 becomes 16 and "16" is sent. The field is updated
            // before sending, so it always matches the last value sent.
            if (_micVolume < 16)
            {
                _micVolume++;
                allIP_SendMessageString(WMP_MAIN_P_MIC_VOLUME, _micVolume.ToString());
            }
        }


        #endregion

        #region 指向性音声の動作制御
        /// <summary>
        /// 指向性マイク 制御のEnabledの値を制御する
        /// </summary>
        /// <param name="enable">Enabledの値</param>
        private void MicSetupControlEnable(bool enable)
        {
            // While _morStateExec is set, the call returns before touching any control. The
            // requested state is neither applied nor kept for later.
            if (_morStateExec)
            {
                APLog.Print("MainForm", APLog.LogLevel.Message, "MicSetupControlEnable() MOR state change.");

                return;
            }

            // Without permission for the extraction-audio command category, enable is forced to
            // false even when true was requested. Permission can only narrow the request, never
            // widen it.
            if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_EXTRACTIONAUDIO))
            {
                enable = false;
            }

            APLog.Print("MainForm", APLog.LogLevel.Message, "MicSetupControlEnable() enable = " + enable.ToString());

            // Each mic-setup entry point, on both the camera panel and the HDD panel, gets Enabled
            // and Visible set to the same value.
            this.lblMicSetup.Enabled = enable;
            this.lblMicSetup.Visible = enable;

            this.picMicSetup.Enabled = enable;
            this.picMicSetup.Visible = enable;

            this.pnlMicSetupHDD.Enabled = enable;
            this.pnlMicSetupHDD.Visible = enable;

            this.lblMicSetupHDD.Enabled = enable;
            this.lblMicSetupHDD.Visible = enable;

            this.picMicSetupHDD.Enabled = enable;
            this.picMicSetupHDD.Visible = enable;

            // Gui.ASMWpfLibrary.TimeLineControl.TimeLineControlに渡す
            this.TLControl.SetBtnSetupGridAVisible(enable);
        }
        #endregion

        #region 指向性ソフトでの横取り問題対応
        /// <summary>
        /// Keeps _exAudioIconAlwaysDispleayMode in step with the menu check. Turning the mode on
        /// sends the check message with "1"; turning it off sends mode "3" and then the branch
        /// below decides on "0".
        /// </summary>
        private void mnuExtractionAudioMode_CheckedChanged(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "mnuExtractionAudioMode_CheckedChanged() : Checked" + mnuExtractionAudioMode.Checked.ToString());

            //---　指向性音声の動作を制御する
            _exAudioIconAlwaysDispleayMode = mnuExtractionAudioMode.Checked;

            if (_exAudioIconAlwaysDispleayMode)
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
            }
            else
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "3");
                // "0" is skipped while the mic panel is open (page 2 or 3), so an open panel keeps
                // its mode until picMicReturn_MouseClick closes it.
                if ((cameraControlPanelPage != 2) && (cameraControlPanelPage != 3))
                {
                    allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
                }
            }
        }

        /// <summary>
        /// 音声表示モード時のカメラ動作に連動して表示を制御
        /// </summary>
        private void ChangeExtractionAudioIconDisplay()
        {
            //---　指向性ソフトでの横取り問題対応
            if (_exAudioIconAlwaysDispleayMode)
            {
                // Nothing happens while the mic panel is open or while always-display mode is off.
                if ((cameraControlPanelPage != 2) && (cameraControlPanelPage != 3))
                {
                    // The icon is shown when _currentState is 0, or when _currentState is 1 and
                    // _currentSpeed is 1; any other combination hides it.
                    if ((_currentState == 0)
                        || ((_currentState == 1)
                        && (_currentSpeed == 1)))
                    {
                        // In full screen, the full-screen form is told directly, and a null form
                        // drops the update. The broadcast messages are sent only when not in full
                        // screen.
                        if (_flgFullScreenForm)
                        {
                            if (_fullScreenForm != null)
                            {
                                _fullScreenForm.SetExtractionAudioIconMode(true);
                            }
                        }
                        else
                        {
                            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "2");
                        }
                    }
                    else
                    {
                        if (_flgFullScreenForm)
                        {
                            if (_fullScreenForm != null)
                            {
                                _fullScreenForm.SetExtractionAudioIconMode(false);
                            }
                        }
                        else
                        {
                            // Hiding sends "3" then "0", the same order used when the menu mode is
                            // switched off.
                            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "3");
                            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 指向性マイク「音声クリア」OFFメニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblVoiceClearOFF_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblVoiceClearOFF_MouseDown()");

            // Voice clear uses its own message with "0" for OFF, "1" for low and "2" for high, as
            // noise reduction does.
            allIP_SendMessageString(WMP_MAIN_P_VOICE_CLEAR, "0");
        }

        /// <summary>
        /// 指向性マイク「音声クリア」低メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblVoiceClearLow_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblVoiceClearLow_MouseDown()");

            allIP_SendMessageString(WMP_MAIN_P_VOICE_CLEAR, "1");
        }

        /// <summary>
        /// 指向性マイク「音声クリア」高メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblVoiceClearHigh_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblVoiceClearHigh_MouseDown()");

            allIP_SendMessageString(WMP_MAIN_P_VOICE_CLEAR, "2");
        }

        /// <summary>
        /// 指向性マイク「指向性位置１」の「ON」メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblExtractionAudio1ON_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblExtractionAudio1ON_MouseDown()");

            // Positions 1 and 2 each have their own message constant; "1" is sent for ON and "0"
            // for OFF.
            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1, "1");
        }

        /// <summary>
        /// 指向性マイク「指向性位置１」の「OFF」メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblExtractionAudio1OFF_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblExtractionAudio1OFF_MouseDown()");

            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1, "0");
        }

        /// <summary>
        /// 指向性マイク「指向性位置２」の「ON」メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblExtractionAudio2ON_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblExtractionAudio2ON_MouseDown()");

            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_POSITION2, "1");
        }

        /// <summary>
        /// 指向性マイク「指向性位置２」の「OFF」メニュー クリック処理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ</param>
        private void lblExtractionAudio2OFF_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Message, "lblExtractionAudio2OFF_MouseDown()");

            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_POSITION2, "0");
        }
        #endregion

        #region TimeLineコントロールイベント
        /// <summary>
        /// 未登録Close 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_GoToUnknownRecEvent(object sender, TimeLineControlEventArgs e)
        {
        }

        /// <summary>
        /// 時刻一致映像への移動 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_GoToDate_Click(object sender, TimeLineControlEventArgs e)
        {
            // Requests without TimeLineData are ignored.
            if (e.TimeLineData == null)
            {
                return;
            }

            //---　機器ｶﾒﾗﾘｽﾄ.xmlで アイコン機種 = HD300の処理をしない対応                                                                                        
            //---　機器ｶﾒﾗﾘｽﾄ.xmlで HD300対応カメラは時刻一致映像検索をしない　　
            //---　IconTypeをみて対応
            if (e.TimeLineData.CameraID != -1)
            {
                // For a real camera (ID other than -1), the jump is refused when its equipment
                // type is nonzero or its IconType setting is the excluded model value. ID -1 skips
                // both this check and the camera selection, and still jumps to the requested date.
                if ((this.GetEquipmentType(GetEquipmentID(e.TimeLineData.CameraID)) != 0)
                    || (EquipmentManager.Instance.GetInfo(GetEquipmentID(e.TimeLineData.CameraID), "IconType", null) == "HD300"))
                {
                    return;
                }
            }

            if (e.TimeLineData.CameraID != -1)
            {
                this.TLControl.SelectCamera(e.TimeLineData.CameraID);
            }
            // 一致映像への移動
            PlayControl_GoToDate(e.RequestTime, e.TimeZone, e.SummerTime);
            // The operation log is written only after a jump; refused requests return earlier and
            // leave no entry.
            OperationLogWriterLap("OPE_LOG_TIME_LINE_GO_TO_DATE", true, true, true);
        }

        /// <summary>
        /// 再生 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_Play_Click(object sender, TimeLineControlEventArgs e)
        {
            // Each time-line button reuses the form's own button handler with a null sender and
            // event, so those handlers must accept null arguments, as
            // picSDRecordingStop_MouseClick does by treating a null e as a left click.
            picPlay_MouseClick(null, null);
        }

        /// <summary>
        /// 逆転再生 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_RevPlay_Click(object sender, TimeLineControlEventArgs e)
        {
            picReversePlay_MouseClick(null, null);
        }

        /// <summary>
        /// 早送り再生 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_HSPlay_Click(object sender, TimeLineControlEventArgs e)
        {
            picHighSpeedPlay_MouseClick(null, null);
        }

        /// <summary>
        /// 逆転早送り再生 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_RevHSPlay_Click(object sender, TimeLineControlEventArgs e)
        {
            picReverseHighSpeedPlay_MouseClick(null, null);
        }

        /// <summary>
        /// コマ送り 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_Skip_Click(object sender, TimeLineControlEventArgs e)
        {
            picSkip_MouseClick(null, null);
        }

        /// <summary>
        /// 逆転コマ送り 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_RevSkip_Click(object sender, TimeLineControlEventArgs e)
        {
            picReverseSkip_MouseClick(null, null);
        }

        /// <summary>
        /// ジャンプ 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_Jump_Click(object sender, TimeLineControlEventArgs e)
        {
            picJump_MouseClick(null, null);
        }

        /// <summary>
        /// 逆転ジャンプ 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_RevJump_Click(object sender, TimeLineControlEventArgs e)
        {
            picReverseJump_MouseClick(null, null);
        }

        /// <summary>
        /// 次フレーム 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_NextFrame_Click(object sender, TimeLineControlEventArgs e)
        {
            picSceneSending_MouseClick(null, null);
        }

        /// <summary>
        /// 前フレーム 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_PrevFrame_Click(object sender, TimeLineControlEventArgs e)
        {
            picReverseSceneSending_MouseClick(null, null);
        }

        /// <summary>
        /// 一時停止 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_TempStop_Click(object sender, TimeLineControlEventArgs e)
        {
            picTemporaryStop_MouseClick(null, null);
        }

        /// <summary>
        /// 停止 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_Stop_Click(object sender, TimeLineControlEventArgs e)
        {
            picStop_MouseClick(null, null);
        }

        /// <summary>
        /// 録画開始 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_RecStart_Click(object sender, TimeLineControlEventArgs e)
        {
            picRecordingStart_MouseClick(null, null);
        }

        /// <summary>
        /// 録画停止 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_RecStop_Click(object sender, TimeLineControlEventArgs e)
        {
            picRecordingStop_MouseClick(null, null);
        }

        /// <summary>
        /// セットアップ（グリッドA） 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_SetupA_Click(object sender, TimeLineControlEventArgs e)
        {
            // Setup A opens the microphone panel as if from the HDD screen, which sets
            // cameraControlPanelPage to 3.
            picMicSetupHDD_MouseDown(null, null);
        }

        /// <summary>
        /// セットアップ（グリッドB） 押下処理
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_SetupB_Click(object sender, TimeLineControlEventArgs e)
        {
            // マニュアルアラーム送信 
            picManualAlarm_MouseClick(null, null);
        }

        /// <summary>
        /// 選択日付がTLのHomeから変更になったときのイベントハンドラ
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_DateChange_Event(object sender, TimeLineControlEventArgs e)
        {
            // TL Grid List 更新
            StartTimeLineDataGetThread(e.RequestTime.Date.AddDays(-1), e.RequestTime.Date.AddDays(2).AddSeconds(-1));
        }

        /// <summary>
        /// 選択カメラがTLのCameraから変更になったときのイベントハンドラ
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_SelectedCameraChange_Event(object sender, TimeLineControlEventArgs e)
        {
            // cnt is the index of the area being examined and is compared with _selectArea. This
            // relies on _areaInfo being enumerated in index order, matching the _areaInfo[index]
            // access below.
            int cnt = 0;
            foreach (ImageAreaUC.AreaInfo x in _areaInfo)
            {
                ImageAreaUC.AreaInfo info = x;
                // Only the first area showing the chosen camera is acted on, and nothing happens
                // if no area shows it.
                if (info.imageInfo.cameraID == e.TimeLineData.CameraID)
                {
                    //---　機器ｶﾒﾗﾘｽﾄ.xmlで アイコン機種 = HD300の処理をしない対応
                    string iconType = EquipmentManager.Instance.GetInfo(info.imageInfo.equipmentID, "IconType", null);
                    // When the area's equipment type is 0 and its IconType is not the excluded
                    // value, the selected area is switched unless it is already selected.
                    // Otherwise the time line's selection is set back to the camera of the
                    // currently selected area, undoing the choice.
                    if ((info.imageInfo.equipmentType == 0) && (iconType != "HD300"))
                    {
                        if (this._selectArea != cnt)
                        {
                            //UIの状態を切り替える
                            this.allIP_SendMessageString(WMP_MAIN_P_CHANGE_SELECT_AREA, e.TimeLineData.CameraID.ToString());
                        }

                        break;
                    }

                    //---　機器ｶﾒﾗﾘｽﾄ.xmlで HD300対応カメラは時刻一致映像検索をしない　　
                    //---　IconTypeをみて対応
                    TLControl.SelectCamera(_areaInfo[this._selectArea].imageInfo.cameraID);
                    break;
                }
                cnt++;
            }
        }
        #endregion

        /// <summary>
        /// TimeLine更新関連ログイベント
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾗｽ.</param>
        private void TimeLinePanel_WriteLog_Event(object sender, OutputLogEventArgs e)
        {
            // With a null Message, only "Class.Method" is logged, without a trailing space.
            if (e.Message != null)
            {
                APLog.Print("MainForm", APLog.LogLevel.Message, e.ClassName + "." + e.MethodName + " " + e.Message);
            }
            else
            {
                APLog.Print("MainForm", APLog.LogLevel.Message, e.ClassName + "." + e.MethodName);
            }
        }
    }
}
