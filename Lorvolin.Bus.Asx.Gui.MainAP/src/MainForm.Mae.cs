/*
 * Builds and routes the comma-separated messages that switch the camera's image enhancement and
 * its exclusion area on and off, and that drive playback of recordings stored on the camera. When
 * the full-screen form is not active, each message goes out through allIP_SendMessageString under
 * a WMP_ code. When it is active, the same text is handed to _fullScreenForm instead. Each send of
 * an enhancement setting or an exclusion area is also recorded in
 * VisibilityEnhancementDataManager, so SendPrevVisibilityEnhancementSetting can later resend the
 * last state. ChangeEnhancementEnable decides from playback state, camera type and menu flags
 * whether enhancement may be used, and the playback handlers call it before sending their
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;


using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;




namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 関数

        #region protected メソッド

        /// <summary>
        /// 画質改善設定エリアの送信
        /// </summary>
        protected void SetEnhancementExclusionArea(Point startRatio, Point endRatio)
        {
            // The log records the mode flag because the same flag becomes the last field of the
            // message built below.
            APLog.Print("MainForm", APLog.LogLevel.NOTICE, "SetEnhancementExclusionArea() ImageEnhanecementSettingMode = " + this.ImageEnhanecementSettingMode.ToString());
            // The message has five fields, start X, start Y, end X, end Y and the mode flag; for
            // example start (10,20), end (300,400) with the mode on gives "10,20,300,400,1".
            string message = "";
            message += startRatio.X.ToString() + ",";
            message += startRatio.Y.ToString() + ",";
            message += endRatio.X.ToString() + ",";
            message += endRatio.Y.ToString() + ",";
            if (this.ImageEnhanecementSettingMode)
            {
                message += "1";
            }
            else
            {
                message += "0";
            }

            // The message goes either to the main process or to the full-screen form, never to
            // both. If the full-screen flag is set but the form is null, nothing is sent.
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

            // The area is recorded as last sent even when nothing went out because the full-screen
            // form was null, so SendPrevVisibilityEnhancementSetting will replay it later.
            VisibilityEnhancementDataManager.Instance.PrevSendMaskMode = true;
            VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos = startRatio;
            VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos = endRatio;
        }

        /// <summary>
        /// 画質改善設定エリアの解除
        /// </summary>
        protected void ClearEnhancementExclusionArea()
        {
            APLog.Print("MainForm", APLog.LogLevel.NOTICE, "ClearEnhancementExclusionArea() ImageEnhanecementSettingMode = " + this.ImageEnhanecementSettingMode.ToString());
            // The clear message holds only the mode flag, so it is either "1" or "0".
            string message = "";
            if (this.ImageEnhanecementSettingMode)
            {
                message += "1";
            }
            else
            {
                message += "0";
            }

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
            // Only the mask mode is reset. The stored start and end points keep their old values
            // but are ignored while the mode is false.
            VisibilityEnhancementDataManager.Instance.PrevSendMaskMode = false;
        }
        
        /// <summary>
        /// 画質改善モード設定情報保存（最初のみ・切換え開始時）
        /// </summary>
        /// <param name="ei"></param>
        protected void SetEnhancementInfo(EnhancementInfo ei)
        {
            //変更した画質改善情報確認用
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam("MainAp", "SetEnhancementInfo()", ei);
            // Only the reference is kept; nothing is sent here. Later sends read _enhancementInfo,
            // so changes made to the caller's object afterwards show up in those sends.
            _enhancementInfo = ei;
        }


        /// <summary>
        /// 以前の設定に戻す
        /// </summary>
        private void SetVisibilityEnhancementDataBefore()
        {
            APLog.Print("MainForm", APLog.LogLevel.NOTICE, "SetVisibilityEnhancementDataBefore()");
            // This empty object with blank sub-parameters stays in place only on the
            // NoSetting/default path. Every other branch replaces it, either through the out
            // argument or by assignment.
            _enhancementInfo = new EnhancementInfo();
            _enhancementInfo.ParamSnow = new EnhancementInfoSnow();
            _enhancementInfo.ParamDtcc = new EnhancementInfoDtcc();
            _enhancementInfo.ParamFrmsyn = new EnhancementInfoFrmsyn();

            //以前に設定した画質改善の設定をカメラに送信する
            bool flg = true;

            // The saved selection is stored as a number and cast to the enum. Any value that
            // matches no case falls through to default, which turns enhancement off.
            VisibilityEnhancementDataManager.EnhancementSelectMode setEnhancementMode = (VisibilityEnhancementDataManager.EnhancementSelectMode)MaintenanceData.Instance.VisibilityEnhancementPrevSelect;

            switch (setEnhancementMode)
            {
                //霧・雪モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                    // Preset modes look up their parameters by the saved level in the matching
                    // template list and write the result straight into _enhancementInfo through
                    // the out argument.
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoSnowAndRainTemplateList.TryGetValue(MaintenanceData.Instance.VisibilityEnhancementSnowAndRainPrevLevel, out this._enhancementInfo);
                    // Preset modes do not use an exclusion area, so any area left from earlier is
                    // cleared.
                    ClearEnhancementExclusionArea();
                    break;
                //霧・もやモード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoMistTemplateList.TryGetValue(MaintenanceData.Instance.VisibilityEnhancementMistPrevLevel, out this._enhancementInfo);
                    ClearEnhancementExclusionArea();
                    break;
                //逆光モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoBacklightTemplateList.TryGetValue(MaintenanceData.Instance.VisibilityEnhancementBacklightPrevLevel, out this._enhancementInfo);
                    ClearEnhancementExclusionArea();
                    break;
                //暗所モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoDarknessTemplateList.TryGetValue(MaintenanceData.Instance.VisibilityEnhancementDarknessPrevLevel, out this._enhancementInfo);
                    ClearEnhancementExclusionArea();
                    break;
                //ユーザ登録1モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:
                    // The four user modes map to indexes 0 to 3 of the user-registered settings,
                    // and their saved parameters may include a mask area.
                    this._enhancementInfo = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(0);
                    break;
                //ユーザ登録2モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:
                    this._enhancementInfo = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(1);
                    break;
                //ユーザ登録3モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:
                    this._enhancementInfo = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(2);
                    break;
                //ユーザ登録4モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:
                    this._enhancementInfo = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(3);
                    break;
                //初期モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.NoSetting:
                default:
                    //画質改善をオフにする
                    ClearVisibilityEnhancement();
                    // With enhancement turned off there is nothing to resend, so the step after
                    // the switch is skipped.
                    flg = false;
                    break;
            }

            if (flg)
            {
                // The selected parameters are sent first and the exclusion area is dealt with
                // after them.
                SetVisibilityEnhancement(_enhancementInfo, true);
                if ((VisibilityEnhancementDataManager.EnhancementSelectMode)MaintenanceData.Instance.VisibilityEnhancementPrevSelect ==
                    VisibilityEnhancementDataManager.EnhancementSelectMode.User1 ||
                    (VisibilityEnhancementDataManager.EnhancementSelectMode)MaintenanceData.Instance.VisibilityEnhancementPrevSelect ==
                    VisibilityEnhancementDataManager.EnhancementSelectMode.User2 ||
                    (VisibilityEnhancementDataManager.EnhancementSelectMode)MaintenanceData.Instance.VisibilityEnhancementPrevSelect ==
                    VisibilityEnhancementDataManager.EnhancementSelectMode.User3 ||
                    (VisibilityEnhancementDataManager.EnhancementSelectMode)MaintenanceData.Instance.VisibilityEnhancementPrevSelect ==
                    VisibilityEnhancementDataManager.EnhancementSelectMode.User4)
                {
                    // For user modes the area is sent only when ParamMask.IsUse is 1. When it is
                    // not 1, the method returns without clearing, so an area sent earlier stays in
                    // place.
                    if (this._enhancementInfo.ParamMask.IsUse == 1)
                    {
                        SetEnhancementExclusionArea(this._enhancementInfo.ParamMask.StartPosRatio, this._enhancementInfo.ParamMask.EndPosRatio);
                    }
                    return;
                }
                // Preset modes reach this line and clear the area again, after it was already
                // cleared inside the switch.
                ClearEnhancementExclusionArea();
            }
        }

        /// <summary>
        /// 画質改善モードの設定
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="areaMode"></param>
        protected void ChangeEnhancementEnable(bool enable, ImageAreaUC.AreaModeType areaMode)
        {

            APLog.Print("MainForm", APLog.LogLevel.NOTICE, "ChangeEnhancementEnable()");

            //VisibilityEnhancementMode的判定のためにJudgeImageを取ってくる

            if (_flgFullScreenForm == false)
            {
                //UINetからImageAreaUC.JudgeImage()を発行し、CurrentSourceのデータから取得したモードをワーカスレッドで受け取る
                string send = "";
                // The judge request has the form "areaMode,area". In Normal mode the area field is
                // always "0"; in any other mode it is _selectArea, so selected area 2 gives
                // "<mode>,2".
                send += ((int)_areaMode);
                send += ",";

                //_areaModeに関わらず、_selectAreaに入っているので、同期をとる ver1.5.0.0 ソースマージ  2015/06/19
                if(_areaMode == ImageAreaUC.AreaModeType.Normal)
                {
                    send += "0";
                }
                else
                {
                    send += _selectArea.ToString();
                }

                // This only starts the judge request. _JudgeImage, read further down, is not
                // updated by this call, so the check below uses the value stored before it.
                allIP_SendMessageString(WMP_MAIN_P_JUDGE_IMAEG, send);
 
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    //UINetから_fullScreenForm.GetJudgeImage()を発行し、CurrentSourceのデータから取得したモードをワーカスレッドで受け取る
                    _fullScreenForm.GetJudgeImage();
                }
            }

            //カメラが対応機種か
            bool enableEnhancementEquipment = true;
            // Decides whether the selected camera supports enhancement. HD300 and VI never do, and
            // unlisted types always do. An ASR500 qualifies only when getTarget is 2 and playback
            // is PlaySD, so an ASR500 in live view is refused.
            switch (_areaInfo[this._selectArea].imageInfo.iconType)
            {
                case "HD300":
                    enableEnhancementEquipment = false;
                    break;
                case "ASR500":
                    if (_areaInfo[this._selectArea].imageInfo.getTarget == 2 && this._playState == ImageAreaUC.PlayStateType.PlaySD)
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

            APLog.Print("MainForm", APLog.LogLevel.NOTICE,
                "ChangeEnhancementEnable() enable = " + enable.ToString()
                + ", enableEnhancementEquipment = " + enableEnhancementEquipment.ToString()
                + ", _JudgeImage = " + _JudgeImage.ToString()
                + ", _currentState = " + _currentState.ToString()
                + ", _currentSpeed = " + _currentSpeed.ToString()
                + ", areaMode" + areaMode.ToString());

            //画質改善可能かどうかの判定
            if (enable && enableEnhancementEquipment && _JudgeImage && (_currentState <= 1 && _currentSpeed <= 1)
               && areaMode == ImageAreaUC.AreaModeType.Normal && !this.mnuEvMode.Checked
                //PB-C #526401 PB対応 2019/04/08 プレイバック画像拡大の場合、画質改善ボタンはオンにしない
                && (this.JudgeLiveIPCroppingMode() == -1)
                //PB #534556 2019/10/09 ASM対応 画質改善ボタンがオフする
                && !_pcMorCheckFlag)
            {

                // Each control is changed only when its state actually differs, so repeated calls
                // do not toggle the controls again.
                if (!this.tbrVisibilityEnhancement.Enabled)
                {
                    this.tbrVisibilityEnhancement.Enabled = true;
                }
                if (_ieSelectForm != null && !_ieSelectForm.ControlEnableFlg)
                {
                    _ieSelectForm.ControlEnable(true);
                }
                // Sending frames to the settings screen starts only when that screen exists. It
                // goes through this form or through the full-screen form, whichever is active.
                if (_ieForm != null)
                {
                    if (!_ieForm.ControlEnableFlg)
                    {
                        _ieForm.ControlEnable(true);
                    }
                    if (_flgFullScreenForm == false)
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

                // This flag becomes the trailing field of later exclusion-area messages, so it
                // must be set before any of those are sent.
                this.ImageEnhanecementSettingMode = true;
            }
            else
            {
                // The disable path mirrors the enable path: the toolbar button and the two dialogs
                // are disabled, and frame sending stops on whichever form is active.
                if (this.tbrVisibilityEnhancement.Enabled)
                {
                    this.tbrVisibilityEnhancement.Enabled = false;
                }
                if (_ieSelectForm != null && _ieSelectForm.ControlEnableFlg)
                {
                    _ieSelectForm.ControlEnable(false);
                }
                if (_ieForm != null)
                {
                    if (_ieForm.ControlEnableFlg)
                    {
                        _ieForm.ControlEnable(false);
                    }
                    if (_flgFullScreenForm == false)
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

                this.ImageEnhanecementSettingMode = false;  //画質改善設定が有効な間はMainAPから画質改善の設定画面を操作する
            }
            // The closing log shows the final flag, which tells whether the conditions above
            // passed.
            APLog.Print("MainForm", APLog.LogLevel.NOTICE, "ChangeEnhancementEnable() END ImageEnhanecementSettingMode = " + this.ImageEnhanecementSettingMode.ToString());
        }

        /// <summary>
        /// 最後に設定した画質改善設定情報送信
        /// </summary>
        private void SendPrevVisibilityEnhancementSetting()
        {
            // Replays the last enhancement state recorded by the send methods. The state may be a
            // parameter set or a cleared enhancement.
            if (VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
            {
                SetVisibilityEnhancement(VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo, true);
            }
            else
            {
                ClearVisibilityEnhancement();
            }

            // The mask is replayed through SetEnhancementExclusionArea. That method stores the
            // same points again, and its flag field takes the current
            // ImageEnhanecementSettingMode, not the value in effect at the original send.
            if (VisibilityEnhancementDataManager.Instance.PrevSendMaskMode)
            {
                Point startPos = VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos;
                Point endPos = VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos;
                SetEnhancementExclusionArea(startPos, endPos);
            }
            else
            {
                ClearEnhancementExclusionArea();
            }
        }

        /// <summary>
        /// 表示カメラ情報のテロップ設定値の送信
        /// </summary>
        private void SetVisibilityEnhancementText()
        {
            // The caption message is "use,position", for example "1,2" when the camera title is
            // shown at position value 2.
            string message = "";
            if (SettingData.Instance.SystemSettingData.CameraTitleUseFlag)
            {
                message += "1,";
            }
            else
            {
                message += "0,";
            }

            message += SettingData.Instance.SystemSettingData.CameraTitlePosition.ToString();
            // Caption settings always go to the main process, whether or not the full-screen form
            // is active.
            allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_TEXT, message);
        }
        
        /// <summary>
        /// 画質改善の設定を操作ログを残す
        /// </summary>
        /// <param name="selectMode"></param>
        protected void WriteVisibilityEnhancementLog(VisibilityEnhancementDataManager.EnhancementSelectMode selectMode)
        {
            // Each selection mode maps to its own operation-log key. NoSetting and any unlisted
            // value are both logged as the no-process key.
            switch (selectMode)
            {
                //霧/雪/雨モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_SNOW_AND_RAIN", false, false, false);
                    break;
                //霧/もやモード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_MIST", false, false, false);
                    break;
                //逆光モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_BACKLIGHT", false, false, false);
                    break;
                //暗所モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_DARKNESS", false, false, false);
                    break;
                //ユーザ登録1モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER1", false, false, false);
                    break;
                //ユーザ登録2モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER2", false, false, false);
                    break;
                //ユーザ登録3モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER3", false, false, false);
                    break;
                //ユーザ登録4モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_USER4", false, false, false);
                    break;
                //初期モード
                case VisibilityEnhancementDataManager.EnhancementSelectMode.NoSetting:
                default:
                    OperationLogWriterLap("OPE_LOG_VISIBILITY_ENHANCEMENT_NO_PROCESS", false, false, false);
                    break;
            }
        }

        /// <summary>
        /// 状態初期化
        /// </summary>
        /// <param name="initMain">MainAPの状態フラグを初期化する場合True</param>
        public void InitializeStatus(bool initMain)
        {
            // シーク・倍速動作後に画質改善が使えなくなった不具合対応 v1.4.0.1 2016/10/25
            APLog.Print("FullScreenForm", APLog.LogLevel.NOTICE, "InitializeStatus()");
            // Both values are reset to 0, which meets the "at most 1" test in
            // ChangeEnhancementEnable. Without this reset, enhancement could stay refused after
            // seeking or fast playback.
            _currentState = 0;                                                                       //再生状態の初期化
            _currentSpeed = 0;                                                                       //再生速度の初期化


            // initMain chooses the target. True sends a status-initialize message with an empty
            // body to the main process; false resets only the full-screen form, and only when that
            // form exists.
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

        #region protected メソッド
        /// <summary>
        /// 画質改善モード設定情報保存（解像度切り替え時）
        /// </summary>
        /// <param name="ei"></param>
        protected void SetVisibilityEnhancementForResolutionChange(EnhancementInfo ei)
        {
            //変更した画質改善情報確認用
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam("MainAp", "SetVisibilityEnhancement() ImageEnhanecementSettingMode = " + this.ImageEnhanecementSettingMode.ToString(), ei);

            // The message has 19 comma-separated fields: 3 fields from the snow parameters, 6 from
            // the DTCC parameters and 7 from the frame-synthesis parameters, then two fixed "1"
            // fields, then the saved selection number.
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
            message += ei.ParamFrmsyn.Type.ToString() + ",";
            message += ei.ParamFrmsyn.Precision.ToString() + ",";
            message += ei.ParamFrmsyn.Range.ToString() + ",";
            message += ei.ParamFrmsyn.DetectMode.ToString() + ",";
            message += ei.ParamFrmsyn.DetectLevel.ToString() + ",";
            message += ei.ParamFrmsyn.NoiseLevel.ToString() + ",";

            // These two fields are fixed at "1". The non-resolution-change path does not use this
            // method, so only these fields differ from whatever it sends.
            message += "1" + ",";
            message += "1";
            message += "," + MaintenanceData.Instance.VisibilityEnhancementPrevSelect.ToString();

            // The parameters are recorded as last sent before routing, so
            // SendPrevVisibilityEnhancementSetting replays them even if the full-screen form is
            // null.
            VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode = true;
            // Only the reference is stored, so later changes to ei also change what gets replayed.
            VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo = ei;

            if (_flgFullScreenForm == false)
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
        /// 画質改善モードの設定（解像度切り替え時）
        /// </summary>
        /// <param name="startRatio"></param>
        /// <param name="endRatio"></param>
        private void SetEnhancementExclusionAreaForResolutionChange(Point startRatio, Point endRatio)
        {
            APLog.Print("MainForm", APLog.LogLevel.NOTICE, "SetEnhancementExclusionAreaForResolutionChange() ImageEnhanecementSettingMode = " + this.ImageEnhanecementSettingMode.ToString());
            // Same five-field format as SetEnhancementExclusionArea, except that the last field is
            // always "1" and does not depend on ImageEnhanecementSettingMode.
            string message = "";
            message += startRatio.X.ToString() + ",";
            message += startRatio.Y.ToString() + ",";
            message += endRatio.X.ToString() + ",";
            message += endRatio.Y.ToString() + ",";
            message += "1";
            
            if (_flgFullScreenForm == false)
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

            // The area is recorded as last sent, exactly as in SetEnhancementExclusionArea, so a
            // later replay resends these points.
            VisibilityEnhancementDataManager.Instance.PrevSendMaskMode = true;
            VisibilityEnhancementDataManager.Instance.PrevSendMaskStartPos = startRatio;
            VisibilityEnhancementDataManager.Instance.PrevSendMaskEndPos = endRatio;
        }

        #region Protected

        /// <summary>
        /// NW切断エラー時に画質改善設定を解除する
        /// </summary>
        protected void ClearVisibilityEnhancementForNWError()
        {
            APLog.Print("MainForm", APLog.LogLevel.NOTICE, "ClearVisibilityEnhancementForNWError()");

            // The clear message is always "1". Unlike ClearEnhancementExclusionArea, it does not
            // depend on the mode flag.
            string message = "";
            //Scale処理なし
            message += "1";

            // The last-sent records in VisibilityEnhancementDataManager are left untouched, so a
            // later replay can restore the state that was in place before the network error.
            if (_flgFullScreenForm == false)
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

        /// <summary>
        /// 再生制御(エッジ録画検索用)
        /// </summary>
        /// <param name="imageInfo"></param>
        /// <param name="playTime"></param>
        /// <param name="sdSearchStatus"></param>
        /// <param name="sdDataList"></param>
        /// <param name="sdStream"></param>
        /// <param name="sdDstType"></param>
        protected void EdgeRecording(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, List<DateTime> sdDataList, int sdStream, int sdDstType)
        {
            // The method returns early only when _aeSearchForPos exists and ReturnMainForm()
            // returns false. When _aeSearchForPos is null, playback always goes ahead.
            if (_aeSearchForPos != null && !ReturnMainForm())
            {
                return;
            }
            
            // The destination type is stored for later use, while the full-screen path below also
            // receives it directly.
            _sdDstType = sdDstType;
            //画質改善用の設定をする

            ChangeEnhancementEnable(true, _areaMode);
  
            // The list of recorded times is stored before playback starts. The seconds-skip
            // buttons in picPlayControlForEdge_MouseClick look up the next and previous recording
            // times in this list.
            EdgeCommonManager.Instance.SDDataList = sdDataList;
            
            if (_flgFullScreenForm == false)
            {
                // In the main form, playback starts and then the partial HDD panel is shown. In
                // full screen, the call passes 0 for one extra argument and also passes the
                // destination type.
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
            // The play operation is logged even when the full-screen form was null and nothing was
            // played.
            OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);
        }

        /// <summary>
        /// 再生制御(左クリックしか判断しない)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPlayControlForEdge_MouseClick(object sender, MouseEventArgs e)
        {
            //右クリックは無効にする。
            if (e == null || (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // A null e is accepted as a left click, so the handler can be called from code
                // without a mouse event.
                APLog.Print("MainForm", APLog.LogLevel.NOTICE, "picPlayControlForEdge_MouseClick()");

                //ダブルクリック対策　2015/06/30  #92283
                try
                {
                    // JudgmentFlag is cleared for the duration of the handler and restored in
                    // finally, so a second click or controller event is not acted on while this
                    // one runs.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    //添字取得用		1		
                    int i = Convert.ToInt32(((PictureBox)sender).Tag);

                    // Commands are sent only while playing SD from equipment of type 1. Otherwise
                    // the click does nothing apart from the cursor and flag handling.
                    if (_playState == ImageAreaUC.PlayStateType.PlaySD && _areaInfo[_selectArea].imageInfo.equipmentType == 1)
                    {
                        bool flg = false;
                        // Only pause (0) and play (1) keep enhancement eligible. Every other
                        // button passes false, which disables enhancement while it runs.
                        if (i <= 1)
                        {
                            flg = true;
                        }

                        // This runs before the switch, so for pause the check still sees PlaySD,
                        // because _playState becomes Live only after it.
                        ChangeEnhancementEnable(flg, _areaMode);

                        // The default log key remains only for a Tag outside 0 to 7. Such a tag
                        // sends no command but is still logged as a play click.
                        string logStr = "OPE_LOG_REP_CLICK_PLAY";
                        string send = "";
                        DateTime sdtime;
                        AsDateTime asdatetime;
                        DateTime sdtime2;
                        AsDateTime asdatetime2;
                        switch (i)
                        {
                            case 0:
                                //一時停止
                                // エッジ録画再生制御　⇒　一時停止
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.CAMERA_CONTROL_PLAY_PAUSE, -1, -1, null));
                                // After a pause the state counts as Live, which brings back the
                                // face-frame and AVMD menus unless EV mode is checked.
                                _playState = ImageAreaUC.PlayStateType.Live;
                                if (!this.mnuEvMode.Checked)
                                {
                                    this.mnuFaceFrame.Enabled = true;
                                    this.mnuAvmdInfo.Enabled = true;
                                }
                                SetDisplaySdPlayMode(SdSearchStatus.Live);
                                //操作ログ End
                                logStr = "OPE_LOG_REP_CLICK_PLAY_STOP";
                                break;
                            case 1:
                                /// エッジ録画ではPMRONのみのため、SDMODEで操作を行う
                                /// 一時停止中によるSDモード発行後、動作しなかったので、SDMODE中はAP側で判断する
                                // エッジ録画再生制御　⇒　再生
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.CAMERA_CONTROL_PLAYMODE_SD, -1, -1, null));
                                _playState = ImageAreaUC.PlayStateType.PlaySD;
                                logStr = "OPE_LOG_REP_CLICK_PLAY";
                                break;
                            case 2:
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.CAMERA_CONTROL_REWIND, -1, -1, null));
                                logStr = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            case 3:
                                //一時停止中はリバイスモード使用できないので要注意
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.CAMERA_CONTROL_ADVANCE, -1, -1, null));
                                logStr = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            // The play-time request comes first. _playTime.Gmt is then used to
                            // find the next recorded time, and the command is sent only when
                            // GetNextDateTime finds one.
                            case 4:
                                //AP側の表示時刻をGetする。 ver1.5.0.0 ソースマージ  2015/06/19
                                allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                                //最新の表示時刻をUIに表示する。
                                if (EdgeCommonManager.Instance.GetNextDateTime(_playTime.Gmt, out sdtime))
                                {
                                    asdatetime = new AsDateTime(sdtime, 0, false);
                                    // エッジ録画再生制御　⇒　秒進み
                                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.CAMERA_CONTROL_SECOND_ADVANCE, -1, this.cboSDJumpInterval.SelectedIndex, asdatetime));
                                }
                                logStr = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            case 5:
                                //AP側の表示時刻をGetする。 ver1.5.0.0 ソースマージ  2015/06/19
                                allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                                // Seconds-back works like seconds-forward but uses the previous
                                // recorded time. If there is no earlier recording, nothing is
                                // sent, yet the click is still logged.
                                if (EdgeCommonManager.Instance.GetPrevDateTime(_playTime.Gmt, out sdtime2))
                                {
                                    asdatetime2 = new AsDateTime(sdtime2, 0, false);
                                    // エッジ録画再生制御　⇒　秒戻し
                                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.CAMERA_CONTROL_SECOND_RETURN, -1, this.cboSDJumpInterval.SelectedIndex, asdatetime2));
                                }
                                logStr = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            case 6:

                                send += _selectArea.ToString() + ",";
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.CAMERA_CONTROL_PLAY_LS, -1, this.cboSDJumpInterval.SelectedIndex, null));
                                logStr = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                            case 7:

                                send += _selectArea.ToString() + ",";
                                allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.CAMERA_CONTROL_PLAY_RS, -1, this.cboSDJumpInterval.SelectedIndex, null));
                                logStr = "OPE_LOG_REP_CLICK_CONTROL";
                                break;
                        }
                        // The log key chosen in the switch is written once for every command path
                        // inside the PlaySD check.
                        OperationLogWriterLap(logStr, true, true, true);
                    }
                }
                catch
                {//ビルドワーニング対応
                    throw;
                }
                finally
                {
                    //ダブルクリック対策　2015/06/30  #92283
                    this.Cursor = Cursors.Default;
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        /// <summary>
        /// エッジ録画開始ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picSDRecordingStart_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                APLog.Print("MainForm", APLog.LogLevel.NOTICE, "picSDRecordingStart_MouseClick()");

                //ダブルクリック対策　2015/06/30  #92283
                try
                {
                    // Same click lock as the playback handler: events are suppressed until finally
                    // sets JudgmentFlag back to true.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    // The recording-start operation is logged before the start request is built
                    // and sent.
                    OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START");

                    // The start request uses the same "areaMode,area" format as the judge request,
                    // with area "0" in Normal mode.
                    string send = ((int)_areaMode).ToString();
                    send += ",";

                    //_areaModeに関わらず、_selectAreaに入っているので、同期をとる ver1.5.0.0 ソースマージ  2015/06/19
                    if (_areaMode == ImageAreaUC.AreaModeType.Normal)
                    {
                        send += "0";
                    }
                    else
                    {
                        send += _selectArea.ToString();
                    }

                    // Recording start always goes to the main process, even while the full-screen
                    // form is active.
                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_START, send);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    //ダブルクリック対策　2015/06/30  #92283
                    this.Cursor = Cursors.Default;
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        # endregion
        #endregion 

        #endregion

        #endregion
    }
}
