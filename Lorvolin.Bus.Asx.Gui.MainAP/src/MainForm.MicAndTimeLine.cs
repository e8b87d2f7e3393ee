/*
 * Drives part of the main form: a recording panel that slides while the mouse is held, the
 * microphone setup panel that temporarily replaces the playback or direct-recording panel,
 * alarm-driven lamp, buzzer and PTZ preset linkage, and the timeline control's events. Most
 * actions are not run here but are encoded as strings and broadcast with allIP_SendMessageString
 * under a WMP_MAIN_P_* id; in full-screen mode some go to _fullScreenForm instead.
 * cameraControlPanelPage is shared state: the setup-open handlers set it to 2 or 3, and
 * picMicReturn_MouseClick reads it to pick which panel to restore, then resets it to 0.
 * _exAudioIconAlwaysDispleayMode, _currentState and _currentSpeed decide which icon display mode
 * is sent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;

namespace Lorvolin.Bus.Asx.Gui.MainAP 
{
    /// <summary>
    /// メイン画面クラス
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {

        #region プロパティ























        /// <summary>
        /// 現在選択カメラの状態(拡声音声アイコン表示のため、必要と思われる箇所に追記)
        /// </summary>
        private int _currentState = (int)Lorvolin.Bus.Asx.Logic.PlayControllerLogic.ConstValue.State.PlayStop;

        /// <summary>
        /// 現在選択カメラの再生速度(拡声音声アイコン表示のため、必要と思われる箇所に追記)
        /// </summary>
        private int _currentSpeed = (int)Lorvolin.Bus.Asx.Logic.PlayControllerLogic.ConstValue.Speed.Non;


        /// <summary>
        /// 拡張デバイス紐付動作用SDRecボタンタイマーイベント
        /// </summary>
        private System.Windows.Forms.Timer SDRecButtonMovementTimer;

        /// <summary>
        /// 拡声音声アイコン常時表示モード
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuExtractionAudioMode;
        /// <summary>
        /// picMicSetup_MouseDown hides this playback-side panel, and picMicReturn_MouseClick shows
        /// it again when cameraControlPanelPage is 2.
        /// </summary>
        private System.Windows.Forms.Panel pnlCamOperation;
        /// <summary>
        /// マイク音声抽出
        /// アイコン
        /// </summary>
        private System.Windows.Forms.PictureBox picMicSetup;
        /// <summary>
        /// マイク音声抽出
        /// アイコン説明ラベル
        /// </summary>
        private System.Windows.Forms.Label lblMicSetup;
        /// <summary>
        /// One setup panel serves both entry points; both open handlers show it docked to fill, so
        /// it covers whichever operation panel they hid.
        /// </summary>
        private System.Windows.Forms.Panel pnlMicSetup;
        /// <summary>
        /// picMicSetupHDD_MouseDown hides this direct-recording panel, and picMicReturn_MouseClick
        /// shows it again for any page other than 2.
        /// </summary>
        private System.Windows.Forms.Panel pnlHddOperation;
        /// <summary>
        /// MicSetupControlEnable turns this panel, its icon and its label on or off together, along
        /// with the playback-side icon and label.
        /// </summary>
        private System.Windows.Forms.Panel pnlMicSetupHDD;
        private System.Windows.Forms.PictureBox picMicSetupHDD;
        private System.Windows.Forms.Label lblMicSetupHDD;
        private System.Windows.Forms.PictureBox picRecording;
        /// <summary>
        /// SDRecButtonMovementTimer_Tick moves this panel one pixel per tick and puts its X back to
        /// 10 on each step.
        /// </summary>
        private System.Windows.Forms.Panel pnlSD;
        #endregion
        #region 画像表示エリアイベント
        /// <summary>
        /// SDRec終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picSDRecordingStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A null e is accepted and handled like a left click, so the handler can be called
            // from code with no mouse event.
            if (e == null || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picSDRecordingStop_MouseClick()");
                try
                {
                    // The flag stays cleared only while the stop message is built and sent; the
                    // finally block sets it back even if sending throws.
                    _cu950ControllerEventManager.JudgmentFlag = false;		//滞留防止　スレッドチェック有効（滞留しない）
                    this.Cursor = Cursors.WaitCursor;
                    OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP");

                    // The message is "mode,area". For example, a mode whose int value is 2 with
                    // _selectArea 3 gives "2,3"; in AREA_ALL mode the area field is always "0".
                    string strMessage = ((int)_areaMode).ToString() + ",";
                    if (_areaMode == ImageAreaUC.AreaModeType.AREA_ALL)
                    {
                        strMessage += "0";
                    }
                    else
                    {
                        strMessage += _selectArea.ToString();
                    }
                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_STOP, strMessage);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;					//カーソルを砂時計表示から元に戻す
                    _cu950ControllerEventManager.JudgmentFlag = true;		//滞留防止　スレッドチェック復帰
                }
            }
        }

        /// <summary>
        /// 画面上部エリアクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSDRecording_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button can start the slide; other buttons leave the timer as it was.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picSDRecording_MouseDown()");
                // The tick handler reads this stored point, not the live cursor, to pick the
                // direction, so the direction stays fixed until the next MouseDown.
                _clickPoint = e.Location;
                // Only clicks in the top strip (Y 1..14) or the bottom strip (Y 69..84) of
                // picSD start the slide; the tick handler re-tests the same two ranges, so
                // both methods must change together.
                if ((_clickPoint.Y > 0) && (_clickPoint.Y < 15))
                {
                    // Once enabled, the timer keeps ticking until picSDRecording_MouseUp turns it
                    // off, so holding the button keeps the panel moving.
                    SDRecButtonMovementTimer.Enabled = true;
                }
                else if((_clickPoint.Y > 68) && (_clickPoint.Y < 85))
                {
                    SDRecButtonMovementTimer.Enabled = true;
                }
                else
                {
                    // なにもしない
                }
            }
        }

        /// <summary>
        /// MouseUp stops the slide for any button, whether or not the timer was running.
        /// </summary>
        private void picSDRecording_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picSDRecording_MouseUp()");
            SDRecButtonMovementTimer.Enabled = false;
        }

        /// <summary>
        /// Each tick moves pnlSD by one pixel: up after a click in the top strip, down after a
        /// click in the bottom strip.
        /// </summary>
        private void SDRecButtonMovementTimer_Tick(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SDRecButtonMovementTimer_Tick() Start");
            if ((_clickPoint.Y > 0) && (_clickPoint.Y < 15))
            {
                System.Drawing.Point pnlSDLocation = pnlSD.Location;
                // Y座標が25になるまで1pixelずつ移動
                if (pnlSDLocation.Y >= 25)
                {
                    pnlSD.Location = new System.Drawing.Point(10, pnlSD.Location.Y -1);
                }
            }
            else if ((_clickPoint.Y > 68) && (_clickPoint.Y < 85))
            {
                System.Drawing.Point pnlSDLocation = pnlSD.Location;
                // Y座標が106になるまで1pixelずつ移動
                if (pnlSDLocation.Y <= 106)
                {
                    // The same happens going down: from 105 it moves to 106 and then 107, and
                    // stops at 107.
                    pnlSD.Location = new System.Drawing.Point(10, pnlSD.Location.Y + 1);
                }
            }
            else
            {
                // A stored point outside both strips makes the timer turn itself off on its first
                // tick.
                SDRecButtonMovementTimer.Enabled = false;
            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SDRecButtonMovementTimer_Tick() End");
        }
        #endregion

        /// <summary>
        /// 拡張デバイスの設定
        /// </summary>
        private ExDeviceInfoModule m_ExDeviceInfoModule;

        private ExDeviceInfoModule.ExDeviceSetting m_ExDeviceSetting;

        /// <summary>
        /// Acts only when the device setting's ExDeviceUse is on and the "ExDevice" constant is 1.
        /// The lamp/buzzer lookup and the PTZ preset lookup are done separately, so one alarm can
        /// trigger either, both or neither.
        /// </summary>
        protected void ExDeviceLinkage(Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs e)
        {
            //条件によりランプ・ブザー接続を有効にする
            if (m_ExDeviceSetting.ExDeviceUse &&
                ConstantManager.Instance.GetAsInt("ExDevice") == 1)
            {
                bool flgLampBuzzerExec = false;
                int category = 0;
                double score = 0;

                // With no FM alarm data, category and score stay 0, so both lookups are made with
                // category 0.
                if (e.FMAlarmData != null)
                {
                    category = e.FMAlarmData.Category;
                    score = e.FMAlarmData.Score;
                }

                Logic.DataModel.SettingDataModel.ExDeviceLinkageModel linkageControl =
                m_ExDeviceInfoModule.GetExDeviceAlarmInfo(e.EquipmentId, e.CameraId, e.Message, category);
                if (linkageControl != null)
                {
                    // 紐付け動作
                    m_ExDeviceControl.Init(linkageControl, score);
                    // Init loads the matched linkage and the score before ExDeviceControlOn runs;
                    // a false result is only logged and does not stop the PTZ preset step below.
                    flgLampBuzzerExec = m_ExDeviceControl.ExDeviceControlOn();
                    if(flgLampBuzzerExec == false)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.DEBUG, 
                            "ExDeviceControlOn() ランプ＆ブザー設定OFF");
                    }
                }

                Logic.DataModel.SettingDataModel.ExDeviceLinkageModel PTZPresetControl =
                m_ExDeviceInfoModule.GetPTZPresetAlarmInfo(e.EquipmentId, e.CameraId, e.Message, category);
                if (PTZPresetControl != null)
                {
                    string strMessage;

                    // The message is "equipment,target,channel,preset". For example, equipment 2,
                    // target 15, channel 3 and preset "4" give "2,15,3,4".
                    int equipmentId = this.GetEquipmentID(PTZPresetControl.ActionTargetID);
                    strMessage = equipmentId.ToString();
                    strMessage += ",";
                    strMessage += PTZPresetControl.ActionTargetID.ToString();
                    strMessage += ",";
                    strMessage += this.GetCameraCh(PTZPresetControl.ActionTargetID).ToString();
                    strMessage += ",";
                    strMessage += PTZPresetControl.PTZPreset;

                    // In normal mode the preset is broadcast. In full-screen mode it goes straight
                    // to the full-screen form, and it is dropped if that form is null.
                    if (_flgFullScreenForm == false)
                    {
                        allIP_SendMessageString(WMP_MAIN_P_PRESET_LINKAGE, strMessage);
                    }
                    else
                    {
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.PTZPresetLinkage(strMessage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the matched buzzer file path, or null when the "ExDevice" constant is not 1 or
        /// no buzzer linkage matches. Unlike ExDeviceLinkage, it does not check ExDeviceUse.
        /// </summary>
        protected string ExDeviceBuzzer(Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs e)
        {
            string buzzerPath = null;

            //条件によりブザー接続を有効にする
            if (ConstantManager.Instance.GetAsInt("ExDevice") == 1)
            {
                int category = 0;
                double score = 0;

                if (e.FMAlarmData != null)
                {
                    category = e.FMAlarmData.Category;
                    score = e.FMAlarmData.Score;
                }

                Logic.DataModel.SettingDataModel.ExDeviceLinkageModel linkageControl =
                m_ExDeviceInfoModule.GetBuzzerAlarmInfo(e.EquipmentId, e.CameraId, e.Message, category);
                if (linkageControl != null)
                {
                    buzzerPath = linkageControl.BuzzerFilePath;
                }
            }
            return buzzerPath;
        }

        #region PictureBoxイベント
        #region マイク音声抽出
        /// <summary>
        /// マイク音声セットアップボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMicSetup_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picMicSetup_MouseDown()");
            // When the always-show mode is off, only mode "1" is sent. When it is on, "3" is sent
            // first and then "1".
            if(!_exAudioIconAlwaysDispleayMode)
            {
                // 拡声アイコン表示モードを「セットアップ時のみ表示」
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
            }
            else
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "3");
                // 拡声アイコン表示モードを「セットアップ時のみ表示」
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
            }
            // Page 2 records that setup was opened from the playback side, so
            // picMicReturn_MouseClick shows pnlCamOperation again.
            cameraControlPanelPage = 2;
            pnlCamOperation.Visible = false;
            pnlCamOperation.Enabled = false;
            pnlMicSetup.Visible = true;
            pnlMicSetup.Enabled = true;
            pnlMicSetup.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// マイク音声セットアップボタンクリック（直接録画用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMicSetupHDD_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picMicSetup_MouseDown()");
            if (!_exAudioIconAlwaysDispleayMode)
            {
                // 拡声アイコン表示モードを「セットアップ時のみ表示」
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
            }
            else
            {
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "3");
                // 拡声アイコン表示モードを「セットアップ時のみ表示」
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
            }
            // Page 3 records the direct-recording side; the timeline's SetupA button also opens
            // setup this way.
            cameraControlPanelPage = 3;
            pnlHddOperation.Visible = false;
            pnlHddOperation.Enabled = false;
            pnlMicSetup.Visible = true;
            pnlMicSetup.Enabled = true;
            pnlMicSetup.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMicReturn_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picMicReturn_MouseClick()");
            // The icon mode sent on return depends on the always-show flag: "0" when it is off,
            // "2" when it is on.
            if (!_exAudioIconAlwaysDispleayMode)
            {
                // 拡声アイコン表示モードを「非表示」
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
            }
            else
            {
                // 拡声アイコン表示モードを「常時表示」
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "2");
            }
            // Any page other than 2 restores the direct-recording panel. That includes 0, which
            // happens if return runs before either open handler.
            if(cameraControlPanelPage == 2)     // 画面再生部
            {
                pnlCamOperation.Visible = true;
                pnlCamOperation.Enabled = true;
            }
            else     // 直接録画部
            {
                pnlHddOperation.Visible = true;
                pnlHddOperation.Enabled = true;
            }
            pnlMicSetup.Visible = false;
            pnlMicSetup.Enabled = false;
            pnlMicSetup.Dock = DockStyle.Fill;
            // The page is reset before ChangeExtractionAudioIconDisplay runs, because that method
            // does nothing while the page is 2 or 3.
            cameraControlPanelPage = 0;
            ChangeExtractionAudioIconDisplay();
        }

        /// <summary>
        /// 音抽出アイコン再生エリア1　ON
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblExtractionAudio1ON_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblExtractionAudio1ON_MouseDown()");
            // Each position handler sends "1" for ON and "0" for OFF under its own position
            // message id.
            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1, "1");
        }

        /// <summary>
        /// 音抽出アイコン再生エリア1　OFF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblExtractionAudio1OFF_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblExtractionAudio1OFF_MouseDown()");
            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1, "0");
        }

        private void lblExtractionAudio2ON_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblExtractionAudio2ON_MouseDown()");
            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_POSITION2, "1");
        }

        private void lblExtractionAudio2OFF_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblExtractionAudio2OFF_MouseDown()");
            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_POSITION2, "0");
        }

        /// <summary>
        /// The three voice-clear handlers send "0", "1" and "2" for OFF, Low and High on one
        /// message id; the noise-reduction handlers below use the same values.
        /// </summary>
        private void lblVoiceClearOFF_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblVoiceClearOFF_MouseDown()");
            allIP_SendMessageString(WMP_MAIN_P_VOICE_CLEAR, "0");
        }

        private void lblVoiceClearLow_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblVoiceClearLow_MouseDown()");
            allIP_SendMessageString(WMP_MAIN_P_VOICE_CLEAR, "1");
        }

        private void lblVoiceClearHigh_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblVoiceClearHigh_MouseDown()");
            allIP_SendMessageString(WMP_MAIN_P_VOICE_CLEAR, "2");
        }

        /// <summary>
        /// While _morStateExec is set, the method returns before touching any control, so the
        /// requested state is not applied. The permission check can force enable to false but never
        /// to true.
        /// </summary>
        private void MicSetupControlEnable(bool enable)
        {
            // MOR状態実行中は処理を抜ける
            if (_morStateExec)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MicSetupControlEnable() MOR state change.");
                return;
            }
            // 拡声音声配布のコマンド権限がなければOFF
            if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_EXTRACTIONAUDIO)) enable = false;
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MicSetupControlEnable() enable = " + enable);
            // 画面再生制御部
            lblMicSetup.Enabled = enable;
            // Each control gets both Enabled and Visible, so a disabled setup entry is also hidden
            // instead of greyed out.
            lblMicSetup.Visible = enable;
            picMicSetup.Enabled = enable;
            picMicSetup.Visible = enable;
            // 画面直接録画部
            pnlMicSetupHDD.Enabled = enable;
            pnlMicSetupHDD.Visible = enable;
            lblMicSetupHDD.Enabled = enable;
            lblMicSetupHDD.Visible = enable;
            picMicSetupHDD.Enabled = enable;
            picMicSetupHDD.Visible = enable;
            // WPFコントロールへ通知
            TLControl.SetBtnSetupGridAVisible(enable);
        }

        /// <summary>
        /// 拡声音声アイコン常時表示モードチェックボックス選択変更
        /// </summary>
        private void mnuExtractionAudioMode_CheckedChanged(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "mnuExtractionAudioMode_CheckedChanged() : Checked" + mnuExtractionAudioMode.Checked);
            // The setup open and return handlers and ChangeExtractionAudioIconDisplay read this
            // flag to choose which mode values to send.
            _exAudioIconAlwaysDispleayMode = mnuExtractionAudioMode.Checked;
            if(_exAudioIconAlwaysDispleayMode)
            {
                // Turning the mode on sends only the check message; no icon display mode is sent
                // here.
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "1");
            }
            else
            {
                // Turning the mode off sends "3", then "0" only when the setup panel is not open.
                // If setup is open, the return handler sends "0" later.
                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "3");
                //音声抽出セットアップ画面を表示中の場合は拡声音声デバイスへのアイコン表示モードを指定しない
                if(cameraControlPanelPage != 2 && cameraControlPanelPage != 3){
                    allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
                }
            }
        }

        /// <summary>
        /// 拡声音声アイコン常時表示モードの場合は音声抽出セットアップ画面の展開に応じて
        /// 拡声音声デバイスへのアイコン表示モードを設定する
        /// </summary>
        private void ChangeExtractionAudioIconDisplay(){
            // Works only in always-show mode with setup closed. The icon is shown when playback is
            // stopped, or when the state is PlayRecStop at NormalSpeed; otherwise it is hidden.
            // For example, PlayRecStop with speed Non hides it.
            if (_exAudioIconAlwaysDispleayMode)
            {
                //音声抽出セットアップ画面を表示中の場合は拡声音声デバイスへのアイコン表示モードを指定しない
                if(cameraControlPanelPage != 2 && cameraControlPanelPage != 3){
                    // 音声抽出セットアップ画面の場合は常時表示しない(一時停止,微速,微速逆転時は表示する）
                    if(    _currentState == (int)Lorvolin.Bus.Asx.Logic.PlayControllerLogic.ConstValue.State.PlayStop
                        || (_currentState == (int)Lorvolin.Bus.Asx.Logic.PlayControllerLogic.ConstValue.State.PlayRecStop 
                            && _currentSpeed  == (int)Lorvolin.Bus.Asx.Logic.PlayControllerLogic.ConstValue.Speed.NormalSpeed)){
                        // In full-screen mode the full-screen form is told directly, and nothing
                        // happens if it is null; in normal mode mode "2" is broadcast.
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
                    } else {
                        if (_flgFullScreenForm)
                        {
                            if (_fullScreenForm != null)
                            {
                                _fullScreenForm.SetExtractionAudioIconMode(false);
                            }
                        }
                        else
                        {
                            // Hiding in normal mode sends "3" and then "0", in the same order the
                            // uncheck handler uses.
                            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "3");
                            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "0");
                        }
                    }
                }
            }
        }

        private void lblNoiseReductionOFF_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblNoiseReductionOFF_Click()");
            allIP_SendMessageString(WMP_MAIN_P_NOISE_REDUCTION, "0");
        }

        private void lblNoiseReductionLow_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblNoiseReductionLow_Click()");
            allIP_SendMessageString(WMP_MAIN_P_NOISE_REDUCTION, "1");
        }

        private void lblNoiseReductionHigh_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblNoiseReductionHigh_Click()");
            allIP_SendMessageString(WMP_MAIN_P_NOISE_REDUCTION, "2");
        }
        /// <summary>
        /// Starts at 0. The add handler allows up to 16 and the decrease handler stops at 1, so the
        /// first add from 0 sends "1", and decrease does nothing at 0 or 1.
        /// </summary>
        private int _micVolume = 0;

        private void lblDecMicVolume_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblDecMicVolume_Click()");
            // Decrements only while above 1, so values stay in 1..16 once the volume has been
            // raised; nothing is sent when the limit is reached.
            if (_micVolume > 1)
            {
                _micVolume--;
                allIP_SendMessageString(WMP_MAIN_P_MIC_VOLUME, _micVolume.ToString());
            }
        }

        private void lblAddMicVolume_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "lblAddMicVolume_Click()");
            // Increments only while below 16; for example, at 16 a click changes nothing and sends
            // nothing.
            if (_micVolume < 16)
            {
                _micVolume++;
                allIP_SendMessageString(WMP_MAIN_P_MIC_VOLUME, _micVolume.ToString());
            }
        }

        #endregion
        #endregion

        private void TimeLinePanel_GoToUnknownRecEvent(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
        }

        /// <summary>
        /// Returns without action when there is no timeline data. For a specific camera, it goes on
        /// only if the camera's equipment is a Recorder and its IconType is not the excluded value.
        /// </summary>
        private void TimeLinePanel_GoToDate_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            if (e.TimeLineData == null) {
                return;
            }

            if (e.TimeLineData.CameraID != -1) {
                if ((GetEquipmentType(GetEquipmentID(e.TimeLineData.CameraID)) != (int)DBEquipmentType.Recorder)
                 || (EquipmentManager.Instance.GetInfo(GetEquipmentID(e.TimeLineData.CameraID), "IconType", null) == "HD300")) {
                    return;
                }
            }

            // A CameraID of -1 skips both the camera checks and the camera selection and goes
            // straight to the date jump.
            if (e.TimeLineData.CameraID != -1) {
                TLControl.SelectCamera(e.TimeLineData.CameraID);
            }

            // The time zone and summer-time flag from the event are passed with the time, so the
            // jump uses the timeline's time basis.
            PlayControl_GoToDate(e.RequestTime, e.TimeZone, e.SummerTime);
            OperationLogWriterLap("OPE_LOG_TIME_LINE_GO_TO_DATE", true, true, true);
        }
        #region Control event handler
        /// <summary>
        /// 再生ボタン
        /// </summary>
        private void TimeLinePanel_Play_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            // The timeline buttons reuse the picture-box click handlers with null sender and args,
            // so each of those handlers must cope with a null e.
            picPlay_MouseClick(null, null);
        }
        /// <summary>
        /// 逆再生ボタン
        /// </summary>
        private void TimeLinePanel_RevPlay_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picReversePlay_MouseClick(null, null);
        }
        /// <summary>
        /// 早送りボタン
        /// </summary>
        private void TimeLinePanel_HSPlay_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picHighSpeedPlay_MouseClick(null, null);
        }
        /// <summary>
        /// 巻き戻しボタン
        /// </summary>
        private void TimeLinePanel_RevHSPlay_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picReverseHighSpeedPlay_MouseClick(null, null);
        }

        private void TimeLinePanel_Skip_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picSkip_MouseClick(null, null);
        }
        private void TimeLinePanel_RevSkip_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picReverseSkip_MouseClick(null, null);
        }
        private void TimeLinePanel_Jump_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picJump_MouseClick(null, null);
        }
        private void TimeLinePanel_RevJump_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picReverseJump_MouseClick(null, null);
        }

        private void TimeLinePanel_NextFrame_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picSceneSending_MouseClick(null, null);
        }
        private void TimeLinePanel_PrevFrame_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picReverseSceneSending_MouseClick(null, null);
        }

        /// <summary>
        /// 一時停止ボタン
        /// </summary>
        private void TimeLinePanel_TempStop_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picTemporaryStop_MouseClick(null, null);
        }
        /// <summary>
        /// 停止ボタン
        /// </summary>
        private void TimeLinePanel_Stop_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picStop_MouseClick(null, null);
        }
        /// <summary>
        /// 録画ボタン
        /// </summary>
        private void TimeLinePanel_RecStart_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picRecordingStart_MouseClick(null, null);
        }
        /// <summary>
        /// 録画停止ボタン
        /// </summary>
        private void TimeLinePanel_RecStop_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picRecordingStop_MouseClick(null, null);
        }
        /// <summary>
        /// 音声アイコンボタン
        /// </summary>
        private void TimeLinePanel_SetupA_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            // Opens microphone setup through the direct-recording path, so cameraControlPanelPage
            // becomes 3 and return restores pnlHddOperation.
            picMicSetupHDD_MouseDown(null, null);
        }
        /// <summary>
        /// 手動アイコンボタン
        /// </summary>
        private void TimeLinePanel_SetupB_Click(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
            picManualAlarm_MouseClick(null, null);
        }

        /// <summary>
        /// For a request on day D at any time of day, data is fetched from D-1 00:00:00 to D+1
        /// 23:59:59, since Date drops the time and the final AddSeconds(-1) steps back from D+2
        /// 00:00:00.
        /// </summary>
        private void TimeLinePanel_DateChange_Event(object sender,
              ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e) {
//            日付が変わったら、24時間前〜、 48時間後までのレコードを取得する
            StartTimeLineDataGetThread(e.RequestTime.Date.AddDays(-1), 
                                        e.RequestTime.Date.AddDays(1).AddDays(1).AddSeconds(-1));
        }

        /// <summary>
        /// 選択Cameraの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeLinePanel_SelectedCameraChange_Event(object sender,
            ASMWpfLibrary.TimeLineControl.TimeLineControlEventArgs e)
        {
            // areaId is advanced at the end of each pass, so it always equals the index of the
            // current area in _areaInfo. The first area whose camera matches decides the outcome.
            int areaId = 0;
            foreach (ImageAreaUC.AreaInfo area in _areaInfo)
            {
                ImageAreaUC.AreaInfo areaInfo = area;
                if (areaInfo.imageInfo.cameraID == e.TimeLineData.CameraID)
                {
                    string iconType = EquipmentManager.Instance.GetInfo(
                                                            areaInfo.imageInfo.equipmentID,
                                            "IconType", null);
                    if ((areaInfo.imageInfo.equipmentType == (int)DBEquipmentType.Recorder)
                     && (iconType != "HD300"))
                    {
                        // The select-area message is broadcast only when the matching area is not
                        // already selected; either way the method returns.
                        if (_selectArea != areaId)
                        {
                            //  指定カメラIDのエリアを選択エリアにする
                            allIP_SendMessageString(WMP_MAIN_P_CHANGE_SELECT_AREA, e.TimeLineData.CameraID.ToString());
                        }
                        return;
                    }
                    else
                    {
                        // When the chosen camera is not an allowed recorder, the timeline's
                        // selection is set back to the camera of the currently selected area.
                        TLControl.SelectCamera(_areaInfo[_selectArea].imageInfo.cameraID);
                        return;
                    }                                               
                }
                areaId ++;
            }
            // If no area shows the chosen camera, nothing is sent and the timeline keeps the new
            // selection.
            return;
        }

        private void TimeLinePanel_WriteLog_Event(object sender, 
            ASMWpfLibrary.OutputLogEventArgs e) {
            // Timeline log events are written through APLog as "Class.Method message", and the
            // message part is left out when it is null.
            if (e.Message != null) {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, e.ClassName + "." + e.MethodName + " " + e.Message);
            } else {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, e.ClassName + "." + e.MethodName);
            }
        }
        #endregion
    }
}
