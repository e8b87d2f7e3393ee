/*
 * Handles the form's visibility-enhancement settings and its edge-recording playback controls.
 * Each operation builds a comma-separated text message. When the form is not in full-screen mode
 * the message goes to every IP process through allIP_SendMessageString; in full-screen mode the
 * same string goes to _fullScreenForm instead. The last settings and exclusion area sent are
 * recorded in the VisibilityEnhancementDataManager singleton so
 * SendPrevVisibilityEnhancementSetting can replay them later. ChangeEnhancementEnable decides
 * whether enhancement may be used for the current image and sets ImageEnhanecementSettingMode,
 * which becomes the trailing flag of the area set and clear messages. The edge handlers start
 * playback, turn control-button Tags into play commands, and request edge recording.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : Form
    {
        #region Functions

        #region 視認性向上関連処理

        /// <summary>
        /// 視認性向上の除外エリアを設定メサッセージ送信
        /// </summary>
        /// <param name="startRatio">始点の座標</param>
        /// <param name="endRatio">終点の座標</param>
        protected void SetEnhancementExclusionArea(Point startRatio, Point endRatio)
        {
            // The current mode is logged because it decides the last field of the message built
            // below.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "SetEnhancementExclusionArea() ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString());

            // The message has the form "startX,startY,endX,endY,flag". For example, start (10,20),
            // end (300,400) and the mode on give "10,20,300,400,1".
            string message = "";

            message += startRatio.X.ToString() + ",";
            message += startRatio.Y.ToString() + ",";
            message += endRatio.X.ToString() + ",";
            message += endRatio.Y.ToString() + ",";
            // The flag mirrors ImageEnhanecementSettingMode, which is last set by
            // ChangeEnhancementEnable, so that method's outcome travels with every area message.
            if (ImageEnhanecementSettingMode)
            {
                message += "1";
            }
            else
            {
                message += "0";
            }

            // The message is routed by display mode. The normal view broadcasts it under the
            // set-area message id. Full screen hands it to the full-screen form. If the
            // full-screen flag is set but the form is null, nothing is sent.
            if (!_flgFullScreenForm)
            {
                allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_SET_AREA, message);
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    _fullScreenForm.SetEnhancementExclusionArea(message);
                }
            }

            // PC向上選択データ更新
            VisibilityEnhancementDataManager.Instance.PrevSendMaskMode = true;
            // The rectangle is recorded even when nothing was sent because the full-screen form
            // was null, so a later replay resends it.
            VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos = startRatio;
            VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos = endRatio;
        }

        /// <summary>
        /// 視認性向上の除外エリアをクリアメサッセージ送信
        /// </summary>
        protected void ClearEnhancementExclusionArea()
        {
            // This only logs the mode; the flag it prints is the whole payload of the clear
            // message.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "ClearEnhancementExclusionArea() ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString());

            // The payload is a single flag, "1" or "0", taken from ImageEnhanecementSettingMode;
            // no coordinates are needed to clear.
            string message = "";

            if (ImageEnhanecementSettingMode)
            {
                message += "1";
            }
            else
            {
                message += "0";
            }

            // Same routing as the set-area message. Afterwards PrevSendMaskMode is set to false,
            // so a replay through SendPrevVisibilityEnhancementSetting sends a clear instead of
            // the old rectangle.
            if (!_flgFullScreenForm)
            {
                allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR_AREA, message);
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    _fullScreenForm.ClearEnhancementExclusionArea(message);
                }
            }

            // PC向上選択データ更新
            VisibilityEnhancementDataManager.Instance.PrevSendMaskMode = false;
        }


        /// <summary>
        /// 視認性向上構造体のプロパティ
        /// </summary>
        /// <param name="ei">視認性向上構造体</param>
        protected void SetEnhancementInfo(EnhancementInfo ei)
        {
            // The parameters are logged, then only stored in _enhancementInfo; nothing is sent to
            // a process here.
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam(
                "MainAp",
                "SetEnhancementInfo()",
                ei);

            _enhancementInfo = ei;
        }

        /// <summary>
        /// アプリケーション開始直前の視認性向上構造体のプロパティ設定
        /// </summary>
        private void SetVisibilityEnhancementDataBefore()
        {
            // Restores the enhancement chosen before the application last ran. The previous
            // selection and level are read from MaintenanceData, and the matching settings are
            // then sent.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "SetVisibilityEnhancementDataBefore()");

            // This object is replaced in the template cases. On a missing level key, TryGetValue's
            // out parameter assigns the type's default, so the freshly built value is not kept
            // there.
            _enhancementInfo = new EnhancementInfo();
            _enhancementInfo.ParamSnow = new EnhancementInfoSnow();
            _enhancementInfo.ParamDtcc = new EnhancementInfoDtcc();
            _enhancementInfo.ParamFrmsyn = new EnhancementInfoFrmsyn();

            bool ret = true;
            // The stored selection is an integer cast to EnhancementSelectMode. The four template
            // modes look up their template by the previously stored level. The four user modes
            // read presets 0 to 3. NoProcess, and any undefined value through default, clears the
            // settings.
            switch ((VisibilityEnhancementDataManager.EnhancementSelectMode)MaintenanceData.Instance.VisibilityEnhancementPrevSelect)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoSnowAndRainTemplateList.TryGetValue(
                        MaintenanceData.Instance.VisibilityEnhancementSnowAndRainPrevLevel, out _enhancementInfo);
                    // Template modes send an exclusion-area clear, because only the user presets
                    // carry a mask in this method.
                    ClearEnhancementExclusionArea();
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoMistTemplateList.TryGetValue(
                        MaintenanceData.Instance.VisibilityEnhancementMistPrevLevel, out _enhancementInfo);
                    ClearEnhancementExclusionArea();
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoBacklightTemplateList.TryGetValue(
                        MaintenanceData.Instance.VisibilityEnhancementBacklightPrevLevel, out _enhancementInfo);
                    ClearEnhancementExclusionArea();
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoDarknessTemplateList.TryGetValue(
                        MaintenanceData.Instance.VisibilityEnhancementDarknessPrevLevel, out _enhancementInfo);
                    ClearEnhancementExclusionArea();
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:
                    // User1 to User4 map to preset indexes 0 to 3 in order; for example, User3
                    // reads GetEnhancementInfoUser(2).
                    _enhancementInfo = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(0);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:
                    _enhancementInfo = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(1);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:
                    _enhancementInfo = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(2);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:
                    _enhancementInfo = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(3);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.NoProcess:
                default:
                    // With no enhancement selected the settings are cleared and ret becomes false,
                    // so neither the settings nor the mask step below runs.
                    ClearVisibilityEnhancement();
                    ret = false;
                    break;
            }

            if (ret == true)
            {
                // The restored settings are sent before the mask decision below, so any area
                // message follows the settings message.
                SetVisibilityEnhancement(_enhancementInfo, true);

                // The same stored selection is switched on again to decide the mask. Template
                // modes send a second area clear, now after the settings.
                switch ((VisibilityEnhancementDataManager.EnhancementSelectMode)MaintenanceData.Instance.VisibilityEnhancementPrevSelect)
                {
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:
                        // A user preset's rectangle is sent only when ParamMask.IsUse equals 1.
                        // Any other value sends no area message and leaves PrevSendMaskMode as it
                        // was.
                        if (_enhancementInfo.ParamMask.IsUse == 1)
                        {
                            SetEnhancementExclusionArea(_enhancementInfo.ParamMask.StartPosRatio, _enhancementInfo.ParamMask.EndPosRatio);
                        }
                        break;
                    default:
                        ClearEnhancementExclusionArea();
                        break;
                }
            }
        }

        /// <summary>
        /// 視認性向上の機能利用
        /// </summary>
        /// <param name="enable">機能利用フラグ</param>
        /// <param name="areaMode">表示モード</param>
        protected void ChangeEnhancementEnable(bool enable, ImageAreaUC.AreaModeType areaMode)
        {
            // A judge still image is requested first. The enable decision below then reads
            // _JudgeImage together with the selected area's equipment and the play state.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "ChangeEnhancementEnable()");
            //判定用静止画要求
            if (!_flgFullScreenForm)
            {
                // The request reads "areaMode,area", built from the _areaMode field, while the
                // test further down uses the areaMode parameter. A single view always sends area
                // 0; a split view with _selectArea 3 sends "<mode>,3".
                string message = ((int)_areaMode).ToString();
                message += ",";
                if (_areaMode == ImageAreaUC.AreaModeType.SINGLE)
                {
                    message += "0";
                }
                else
                {
                    message += this._selectArea.ToString("d");
                }
                allIP_SendMessageString(WMP_MAIN_P_JUDGE_IMAEG, message);
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    // In full screen the full-screen form performs the judge-image request itself.
                    _fullScreenForm.GetJudgeImage();
                }
            }

            //機種判定
            bool enableEnhancementEquipment = true;
            // The selected area's iconType decides whether the equipment supports enhancement.
            // "HD300" and "VI" never do. "ASR500" does only when getTarget is 2 and the play state
            // is Live. Every other type does.
            switch (_areaInfo[_selectArea].imageInfo.iconType)
            {
                case "HD300":
                    enableEnhancementEquipment = false;
                    break;
                case "ASR500":
                    if (_areaInfo[_selectArea].imageInfo.getTarget == 2 && _playState == ImageAreaUC.PlayStateType.Live)
                    {
                        enableEnhancementEquipment = true;
                    }
                    else
                    {
                        enableEnhancementEquipment = false;
                    }
                    break;
                case "VI":
                    enableEnhancementEquipment = false;
                    break;
                default:
                    enableEnhancementEquipment = true;
                    break;
            }

            // All inputs of the decision are logged, so the log shows which condition disabled the
            // feature.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "ChangeEnhancementEnable() enable = " + enable.ToString()
                                                            + ", enableEnhancementEquipment = " + enableEnhancementEquipment.ToString()
                                                            + ", _JudgeImage = " + _JudgeImage.ToString()
                                                            + ", _currentState = " + _currentState.ToString()
                                                            + ", _currentSpeed = " + _currentSpeed.ToString()
                                                            + ", areaMode" + areaMode.ToString());

            // 視認性向上有効化
            if (enable == true &&
                enableEnhancementEquipment == true &&
                _JudgeImage == true &&
                _currentState <= (int)Define.TurnAroundState.FORWARD_X1 &&
                _currentSpeed <= (int)Define.TurnAroundState.FORWARD_X1 &&
                areaMode == ImageAreaUC.AreaModeType.SINGLE &&
                mnuEvMode.Checked == false &&
                JudgeLiveIPCroppingMode() == -1 &&
                _pcMorCheckFlag == false)
            {
                // This branch runs only when all nine conditions hold. Enhancement is requested
                // and the equipment allows it. A judge image is available, and state and speed are
                // at or below FORWARD_X1. The area mode is SINGLE and EV mode is unchecked.
                // JudgeLiveIPCroppingMode returns -1 and _pcMorCheckFlag is false. If any one
                // fails, the disable branch runs.
                if (tbrVisibilityEnhancement.Enabled == false)
                {
                    tbrVisibilityEnhancement.Enabled = true;
                }

                // Each settings form may be closed, so it is null-checked, and ControlEnable is
                // called only when its flag actually changes.
                if (_ieSelectForm != null)
                {
                    if (_ieSelectForm.ControlEnableFlg == false)
                    {
                        _ieSelectForm.ControlEnable(true);
                    }
                }

                // Image sending starts only when the _ieForm settings form is open; with the
                // toolbar enabled alone, no images are sent.
                if (_ieForm != null)
                {
                    if (_ieForm.ControlEnableFlg == false)
                    {
                        _ieForm.ControlEnable(true);
                    }

                    if (!_flgFullScreenForm)
                    {
                        StartSendImage();
                    }
                    else
                    {
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.StartSendImage();
                        }
                    }
                }

                // The true value set here becomes the "1" flag in later exclusion-area set and
                // clear messages.
                ImageEnhanecementSettingMode = true;
            }
            // 視認性向上無効化
            else
            {
                // The disable branch mirrors the enable branch. The toolbar and forms are turned
                // off, and image sending stops wherever _ieForm is open.
                if (tbrVisibilityEnhancement.Enabled == true)
                {
                    tbrVisibilityEnhancement.Enabled = false;
                }

                if (_ieSelectForm != null)
                {
                    if (_ieSelectForm.ControlEnableFlg == true)
                    {
                        _ieSelectForm.ControlEnable(false);
                    }
                }

                // Sending is stopped only through an open _ieForm, matching how it was started
                // above.
                if (_ieForm != null)
                {
                    if (_ieForm.ControlEnableFlg == true)
                    {
                        _ieForm.ControlEnable(false);
                    }

                    if (!_flgFullScreenForm)
                    {
                        StopSendImage();
                    }
                    else
                    {
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.StopSendImage();
                        }
                    }
                }

                // The false value set here becomes the "0" flag in later exclusion-area messages.
                ImageEnhanecementSettingMode = false;
            }

            // The final mode is logged so each call's outcome can be read back from the trace log.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "ChangeEnhancementEnable() END ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString());
        }

        /// <summary>
        /// 視認性向上の前回選択値をプロセスに送信
        /// </summary>
        private void SendPrevVisibilityEnhancementSetting()
        {
            // 視認性向上設定の送信
            if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
            {
                // The settings are replayed before the exclusion area, so a receiving process gets
                // the settings first and the mask second.
                SetVisibilityEnhancement(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo, true);
            }
            else
            {
                // When the last send was not marked as a settings send, the settings are cleared
                // instead of replayed.
                ClearVisibilityEnhancement();
            }

            // 視認性向上除外エリア設定の送信
            if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
            {
                // The recorded rectangle is resent with the current ImageEnhanecementSettingMode
                // as its flag, which may differ from the flag used originally.
                SetEnhancementExclusionArea(
                    VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos,
                    VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos);
            }
            else
            {
                ClearEnhancementExclusionArea();
            }
        }

        /// <summary>
        /// カメラタイトル文字の表示
        /// </summary>
        private void SetVisibilityEnhancementText()
        {
            // The message reads "useFlag,position", with the position enum written as its numeric
            // value by ToString("d"). For example, titles on with position value 2 give "1,2".
            // This message is always broadcast, with no full-screen branch.
            string message = "";

            if (SettingData.Instance.SystemSettingData.CameraTitleUseFlag)
            {
                message += "1,";
            }
            else
            {
                message += "0,";
            }
            message += SettingData.Instance.SystemSettingData.CameraTitlePosition.ToString("d");

            // メサッセージ送信
            allIP_SendMessageString(
                WMP_MAIN_P_VISIBILITY_ENHANCEMENT_TEXT, message);
        }

        /// <summary>
        /// 視認性向上の選択値をロギング用メソッドへ送信
        /// </summary>
        protected void WriteVisibilityEnhancementLog(VisibilityEnhancementDataManager.EnhancementSelectMode selectMode)
        {
            // Each selection maps to its own operation-log key. Anything unmatched, including
            // NoProcess and undefined values, is logged under the NO_PROCESS key.
            switch (selectMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_SNOW_AND_RAIN", false, false, false);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_MIST", false, false, false);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_BACKLIGHT", false, false, false);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_DARKNESS", false, false, false);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER1", false, false, false);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER2", false, false, false);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER3", false, false, false);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER4", false, false, false);
                    break;
                default:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_NO_PROCESS", false, false, false);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// The state and speed are reset to STOP before anyone is notified. The initMain parameter,
        /// not _flgFullScreenForm, chooses between broadcasting the reset and asking the
        /// full-screen form to reset.
        /// </summary>
        public void InitializeStatus(bool initMain)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.Trace, "InitializeStatus()");
            _currentState = (int)Define.TurnAroundState.STOP;  // 停止状態
            _currentSpeed = (int)Define.TurnAroundState.STOP;  // 停止状態

            if (initMain)
            {
                allIP_SendMessageString(WMP_MAIN_P_STATUS_INITIALIZE, "");
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    _fullScreenForm.InitializeStatus();
                }
            }
        }

        /// <summary>
        /// 視認性向上構造体の設定値をプロセスに送信（画面解像度変更用）
        /// </summary>
        /// <param name="ei">視認性向上構造体</param>
        protected void SetVisibilityEnhancementForResolutionChange(EnhancementInfo ei)
        {
            // Builds the same settings message for resolution changes, regardless of
            // ImageEnhanecementSettingMode. It holds 16 parameter fields: 3 snow, 6 Dtcc and 7
            // Frmsyn. Then come a forced mode flag "1", the noise flag "1" and the previous
            // selection. A previous selection of 5 makes the message end "...,NoiseLevel,1,1,5".
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam(
                "MainAp",
                "SetVisibilityEnhancement() ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString(),
                ei);

            string message = "";

            message += ei.ParamSnow.IsUse.ToString() + ",";
            message += ei.ParamSnow.Mode.ToString() + ",";
            message += ei.ParamSnow.Level.ToString() + ",";
            message += ei.ParamDtcc.IsUse.ToString() + ",";
            message += ei.ParamDtcc.Mode.ToString() + ",";
            message += ei.ParamDtcc.Level.ToString() + ",";
            message += ei.ParamDtcc.Brightness.ToString() + ",";
            message += ei.ParamDtcc.ColorLevel.ToString() + ",";
            message += ei.ParamDtcc.Size.ToString() + ",";
            message += ei.ParamFrmsyn.IsUse.ToString() + ",";
            // Concatenation with a string converts these Frmsyn fields the same way the explicit
            // ToString calls above do.
            message += ei.ParamFrmsyn.Type + ",";
            message += ei.ParamFrmsyn.Precision + ",";
            message += ei.ParamFrmsyn.Range + ",";
            message += ei.ParamFrmsyn.DetectMode + ",";
            message += ei.ParamFrmsyn.DetectLevel + ",";
            message += ei.ParamFrmsyn.NoiseLevel + ",";

            //ImageEnhanecementSettingMode = ON
            message += "1,";

            message += "1";    // 新ノイズ除去設定(0:無し ）

            message += "," + MaintenanceData.Instance.VisibilityEnhancementPrevSelect;    // 選択情報

            // PC向上選択データ更新
            VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode = true;
            // The settings are recorded before sending, so the record changes even if the
            // full-screen form is null and nothing is sent.
            VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo = ei;

            // メサッセージ送信
            if (!_flgFullScreenForm)
            {
                allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT, message);
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    _fullScreenForm.SetVisibilityEnhancement(message);
                }
            }
        }

        /// <summary>
        /// 視認性向上の除外エリアを設定メサッセージ送信（画面解像度変更用）
        /// </summary>
        /// <param name="startRatio">始点の座標</param>
        /// <param name="endRatio">終点の座標</param>
        private void SetEnhancementExclusionAreaForResolutionChange(Point startRatio, Point endRatio)
        {
            // Same format as SetEnhancementExclusionArea, but the flag is always "1". For example,
            // (10,20) to (300,400) gives "10,20,300,400,1".
            APLog.Print("MainForm", APLog.LogLevel.Trace, "SetEnhancementExclusionAreaForResolutionChange() ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString());

            string message = "";

            message += startRatio.X.ToString() + ",";
            message += startRatio.Y.ToString() + ",";
            message += endRatio.X.ToString() + ",";
            message += endRatio.Y.ToString() + ",";

            //ImageEnhanecementSettingMode = ON
            message += "1";

            if (!_flgFullScreenForm)
            {
                allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_SET_AREA, message);
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    _fullScreenForm.SetEnhancementExclusionArea(message);
                }
            }

            // PC向上選択データ更新
            VisibilityEnhancementDataManager.Instance.PrevSendMaskMode = true;
            VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos = startRatio;
            VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos = endRatio;
        }

        /// <summary>
        /// 視認性向上クリア・除外エリアを除くの全設定をクリアメサッセージ送信（ネットワーク異常検出用）
        /// </summary>
        protected void ClearVisibilityEnhancementForNWError()
        {
            // Sends a settings clear with the flag fixed at "1". It sends no area message and does
            // not change the Prev records in VisibilityEnhancementDataManager.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "ClearVisibilityEnhancementForNWError()");

            string message = "";

            message += "1";

            if (!_flgFullScreenForm)
            {
                allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR, message);
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    _fullScreenForm.ClearVisibilityEnhancement(message);
                }
            }
        }
        #endregion

        #region エッジ録画時間関連処理

        /// <summary>
        /// アプリでエッジ録画を再生する
        /// </summary>
        /// <param name="imageInfo">表示画像情報</param>
        /// <param name="playTime">再生日時</param>
        /// <param name="sdSearchStatus">エッジ録画の最低再生状態</param>
        /// <param name="sdDataList">エッジ録画データリスト</param>
        /// <param name="sdStream">要求動画配信表示モード</param>
        protected void EdgeRecording(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, List<DateTime> sdDataList, int sdStream, int sdDstType)
        {
            // While _aeSearchForPos exists, control must first return to the main form. If
            // ReturnMainForm fails, playback is abandoned before any state changes.
            if (_aeSearchForPos != null)
            {
                if (!ReturnMainForm())
                {
                    return;
                }
            }

            // The destination type is kept in _sdDstType; the full-screen call below also receives
            // it directly.
            _sdDstType = sdDstType;

            // 視認性向上の機能利用
            ChangeEnhancementEnable(true, _areaMode);

            // The recording list is stored in the shared EdgeCommonManager before playback starts
            // on either display.
            EdgeCommonManager.Instance.SDDataList = sdDataList;
            if (!_flgFullScreenForm)
            {
                // The main form plays and shows the partial HDD panel. The full-screen form gets
                // the same arguments, plus 0 and sdDstType.
                OneStrokePlay(imageInfo, playTime, sdSearchStatus, sdStream);

                DisplayPartialHddPanel();
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    _fullScreenForm.OneStrokePlay(imageInfo, playTime, sdSearchStatus, 0, sdStream, sdDstType);
                }
            }

            // ロギング
            OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);
        }

        /// <summary>
        /// エッジ録画のコントロールボタンを押下したとき
        /// </summary>
        private void picPlayControlForEdge_MouseClick(object sender, MouseEventArgs e)
        {
            // A null event argument is accepted alongside a left click, so the handler can also be
            // called without a mouse event; other buttons are ignored.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "picPlayControlForEdge_MouseClick()");
                try
                {
                    // Controller judgment is suspended and a wait cursor shown while the command
                    // runs. The finally block restores both even if an exception is thrown.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    // The button's Tag selects the command, so sender must be a PictureBox whose
                    // Tag converts to an int.
                    int modeNum = Convert.ToInt32(((PictureBox)sender).Tag);
                    // Commands are handled only during SD playback on an area whose equipment type
                    // is BS. Otherwise only the cursor and judgment flag are reset.
                    if (_playState == ImageAreaUC.PlayStateType.PlaySD && _areaInfo[_selectArea].imageInfo.equipmentType == (int)Define.SelTarget.BS)
                    {
                        // 視認性向上の機能利用（停止・再生時のみ）
                        bool enableEnhancement = false;
                        // Enhancement stays usable only for stop (0) and play (1). Pause, reverse,
                        // frame steps and interval jumps turn it off.
                        if (modeNum <= 1)
                        {
                            enableEnhancement = true;
                        }
                        else
                        {
                            enableEnhancement = false;
                        }
                        ChangeEnhancementEnable(enableEnhancement, _areaMode);

                        // ロギングメッセージ
                        string logMessage = "OPE_LOG_REP_CLICK_PLAY";
                        string mesage = "";
                        switch (modeNum)
                        {
                            case 0: // 停止
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.ToLive, -1, -1, null));
                                // Stopping returns the view to Live and re-enables the face-frame
                                // and AVMD menus, unless EV mode is checked.
                                _playState = ImageAreaUC.PlayStateType.Live;
                                if (!mnuEvMode.Checked)
                                {
                                    mnuFaceFrame.Enabled = true;
                                    mnuAvmdInfo.Enabled = true;
                                }
                                // The SD play display is reset to its Init status after returning
                                // to live.
                                SetDisplaySdPlayMode(SdSearchStatus.Init);
                                logMessage = "OPE_LOG_REP_CLICK_PLAY_STOP";
                                break;
                            case 1: // 再生
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.ExecutePlay, -1, -1, null));
                                _playState = ImageAreaUC.PlayStateType.PlaySD;
                                logMessage = "OPE_LOG_REP_CLICK_PLAY";
                                break;
                            case 2: // 一時停止
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.ExecutePause, -1, -1, null));
                                logMessage = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            case 3: // 逆再生
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.ExecuteReverse, -1, -1, null));
                                logMessage = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            case 4: // コマ送り
                                // A play-time request is sent, then the next recorded time after
                                // _playTime.Gmt is looked up. If none is found, no control message
                                // is sent, but the click is still logged.
                                allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                                DateTime frameForwardPlayTime;
                                if (EdgeCommonManager.Instance.GetNextDateTime(_playTime.Gmt, out frameForwardPlayTime))
                                {
                                    AsDateTime sdPlayTime = new AsDateTime(frameForwardPlayTime, 0, false);
                                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.ExecuteFrameForward, -1, cboSDJumpInterval.SelectedIndex, sdPlayTime));
                                }
                                logMessage = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            case 5: // コマ戻し
                                // The same as the frame-forward step, except the lookup is for the
                                // previous recorded time.
                                allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                                DateTime frameBackPlayTime;
                                if (EdgeCommonManager.Instance.GetPrevDateTime(_playTime.Gmt, out frameBackPlayTime))
                                {
                                    AsDateTime sdPlayTime = new AsDateTime(frameBackPlayTime, 0, false);
                                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.ExecuteFrameBack, -1, cboSDJumpInterval.SelectedIndex, sdPlayTime));
                                }
                                logMessage = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            case 6: // 間隔戻し
                                mesage = mesage + _selectArea.ToString() + ",";
                                // Interval jumps pass the selected index of cboSDJumpInterval and
                                // no target time.
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.IntervalReverse, -1, cboSDJumpInterval.SelectedIndex, null));
                                logMessage = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            case 7: // 間隔送り
                                mesage = mesage + _selectArea.ToString() + ",";
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(_selectArea, EdgeCommonManager.CameraSDPalyModeType.IntervalForward, -1, cboSDJumpInterval.SelectedIndex, null));
                                logMessage = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            // An unknown mode sends nothing, but the default log key
                            // "OPE_LOG_REP_CLICK_PLAY" is still written below.
                            default:
                                break;
                        }
                        // ロギング
                        OperationLogWriterLap(logMessage, true, true, true);

                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        /// <summary>
        /// エッジ録画開始キー押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picSDRecordingStart_MouseClick(object sender, MouseEventArgs e)
        {
            // Left click or null argument, as in the playback handler. The start is logged before
            // the request is sent, and the cursor and judgment flag are restored in finally.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "picSDRecordingStart_MouseClick()");
                try
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    // ロギング
                    OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START");

                    // The start request reads "areaMode,area", with area 0 in a single view and
                    // _selectArea otherwise; for example, a split view with area 2 gives
                    // "<mode>,2".
                    string message = ((int)_areaMode).ToString("d");
                    message += ",";
                    if (_areaMode == ImageAreaUC.AreaModeType.SINGLE)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }
                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_START, message);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion
    }
}
