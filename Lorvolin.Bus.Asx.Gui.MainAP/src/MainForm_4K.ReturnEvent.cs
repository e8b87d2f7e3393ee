/*
 * Updates the main form for each result event from the logic layer, picking one branch by
 * e.ReturnInfo.Type and then using ReturnValue, plus AreaNo, LiveIP or Equipment where the branch
 * needs them. The branches cover visibility-enhancement errors, the microphone recorder state and
 * volume icon, the voice-clear and noise-reduction level labels, the cropping mode with its
 * five-area and one-area toolbar buttons, the cropping-frame menu check, PC MOR state and errors,
 * drag-and-drop or swap placement, and the double-click layout toggle. The handler detaches itself
 * from ReturnEventManager on entry and reattaches as its last step, so it is not subscribed while
 * any branch runs. The branches read and write form state shared with the rest of the partial
 * class, chiefly _areaMode, _prevAreaMode, _selectArea, _areaInfo, _croppingMode and the
 * full-screen flag. The cropping and PC MOR error messages are queued with BeginInvoke so the
 * handler can finish without waiting for the user.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : Form
    {
        /// <summary>
        /// リターンイベントハンドラ
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント値オブジェクト</param>
        public void ReturnEventHandler(object sender, ReturnEventArgs e)
        {
            // Detaching here pairs with the ConnectReturnEventHandler call at the end of the
            // method; any code added to a branch runs while this handler is unsubscribed.
            ReturnEventManager.Instance.DisconnectReturnEventHandler(ReturnEventHandler);
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "ReturnEventHandler()");

            // These locals are declared once for the whole method but are only used by the
            // Cropping and CroppingFrame branches; cropSelectValue is always filled through an out
            // argument before it is read.
            int cropSelectValue;
            CroppingResolution croppingResolution;
            CroppingResolution croppingResolution2;
            bool showFrame;

            //ビジビリティエンハンスメント　＋　ブレ補正
            if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.VisibilityEnhancement)
            {
                // Any result other than 0 or -6 disables the save button on the image-edit form
                // and clears the enhancement before the message switch runs. For example, -3
                // clears and then shows the ERR_02 message, while -6 neither clears nor shows a
                // message because it has no case below.
                if ((e.ReturnInfo.ReturnValue != 0) &&
                    (e.ReturnInfo.ReturnValue != -6))
                {
                    // _ieForm can be null, so the save button is only touched when that form
                    // exists; the clear on the next step runs either way.
                    if (this._ieForm != null)
                    {
                        this._ieForm.ChangeSaveButtonEnable(false);
                    }
                    ClearVisibilityEnhancement();
                }
                // ビジビリティエンハンスメント、ブレ補正のエラーメッセージ表示
                switch (e.ReturnInfo.ReturnValue)
                {
                    // Each case maps a group of result codes to one pair of message and title
                    // resources. Codes that share a last part across the -1000, -2000 and -5000
                    // bands share a message: -53, -1053, -2053 and -5053 all show ERR_05.
                    case -1:       // BMC SDSドライバ未ロードのエラー
                        // MessageBox.Show with this form as owner is modal, so the handler stops
                        // here until the user closes the box and stays detached from
                        // ReturnEventManager for that time.
                        MessageBox.Show(this, this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_01"), //【保存ファイル読込エラー】ビジビリティエンハンスメントとブレ補正を停止します。カメラからリロードしてください。
                         this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_01"), //保存ファイル読込エラー
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case -3:            // BMCファイルなしエラー
                        MessageBox.Show(this, this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_02"), //【保存ファイル取得エラー】該当するカメラのビジビリティエンハンスメントとブレ補正を停止します。
                             this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_02"), //保存ファイル取得エラー
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    // -50 and -52 fall through to the same ERR_03 message and title.
                    case -50:
                    case -52:         // BMCファイル取得エラー
                        MessageBox.Show(this, this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_03"), //【保存ファイル読込エラー】ビジビリティエンハンスメントとブレ補正を停止します。カメラからリロードしてください。
                             this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_03"), //保存ファイル読込エラー
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    // -51 is the only code that shows ERR_04.
                    case -51:        // BMCファイル保存エラー
                        MessageBox.Show(this, this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_04"), //ビジビリティエンハンスメントの保存ファイル保存でエラーが発生しました。
                             this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_04"), // 保存ファイル保存エラー
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    // The four codes that end in 53 share ERR_05.
                    case -53:
                    case -1053:
                    case -2053:
                    case -5053: // カメラが対応していないで補正を行おうとしてる場合
                        MessageBox.Show(this, this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_05"), //WV-S8181、WV-S8510A 、WV-S4550、はビジビリティエンハンスメントは使用できません。ブレ補正のみ使用できます。
                             this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_05"), //非対応カメラでの動作エラー
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    // This is the largest group; every code from -2 down to -5060 listed here
                    // shows the ERR_06 message and title.
                    case -2:
                    case -4:
                    case -5:
                    case -10:
                    case -20:
                    case -22:
                    case -30:
                    case -40:
                    case -41:
                    case -60:
                    case -96:
                    case -97:
                    case -1010:
                    case -1020:
                    case -1021:
                    case -1022:
                    case -1054:
                    case -1060:
                    case -2010:
                    case -2020:
                    case -2021:
                    case -2022:
                    case -2054:
                    case -2060:
                    case -5010:
                    case -5020:
                    case -5021:
                    case -5022:
                    case -5054:
                    case -5060:
                        MessageBox.Show(this, this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_06"), //「ビジビリティエンハンスメント・ブレ補正」を起動することはできません。対象カメラのファームウェアバージョンをご確認ください。
                            this._mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_06"), //機能起動エラー
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    // Codes not listed, including 0 and -6, show no message; any code other than 0
                    // and -6 has still cleared the enhancement above.
                    default:
                        break;
                }

                //サーバー上で複数のクライアントから操作された場合の対処。ビジビリティエンハンスメント・ブレ補正が起動できなかったらボタンを押せるようにおす
                if (MaintenanceData.Instance.VisibilityEnhancementPrevSelect != (int)ConstantManager.BMCMode.BMC_MODE_OFF)
                {
                    // While the saved enhancement selection is anything other than BMC_MODE_OFF,
                    // both cropping buttons are disabled whatever the result code, including
                    // success (0).
                    this.tbrFiveCroppingArea.Enabled = false;
                    this.tbrOneCroppingArea.Enabled = false;
                }

                // This branch and the Mask and ErrTouchPanel branches log at INFO level; the other
                // branches log at DEBUG.
                APLog.Print("MainForm", APLog.LogLevel.INFO, "ReturnEventHandler() VisibilityEnhancement ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            //マスク処理
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.Mask)
            {
                // A Mask result only writes its value to the log; no control changes.
                APLog.Print("MainForm", APLog.LogLevel.INFO, "ReturnEventHandler() Mask ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            //マイク操作
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.ExtractionAudio)
            {
                // Only the value 1 counts as the recorder running; 0 and every other value take
                // the stopped path in the default case.
                switch (e.ReturnInfo.ReturnValue)
                {
                    case 1: //マイクレコーダー起動中
                        // The setup controls are enabled first, before the icon checks, so they
                        // follow the recorder state even when no icon is changed.
                        this.MicSetupControlEnable(true);
                        // The on-screen microphone icon is only switched on when the camera
                        // control panel shows the Audio or FaceMatch page; on other pages the icon
                        // is only updated when _exAudioIconAlwaysDispleayMode is set.
                        if (cameraControlPanelPage == (int)CameraControlPanelPage.Audio
                            || cameraControlPanelPage == (int)CameraControlPanelPage.FaceMatch)
                        {
                            // ○画面上マイクアイコンON.
                            if (this._flgFullScreenForm)
                            {
                                // With the full-screen flag set, the icon is set on the
                                // full-screen form; if that form is null nothing is updated.
                                if (this._fullScreenForm != null)
                                {
                                    this._fullScreenForm.SetExtractionAudioIconMode(true);
                                }
                            }
                            else
                            {
                                // Without full screen, the mode string "1" goes to the image areas
                                // through allIP_SendMessageString with the
                                // WMP_MAIN_P_EXTRACTION_AUDIO_MODE message id.
                                this.allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
                            }
                        }
                        else if (_exAudioIconAlwaysDispleayMode)
                        {
                            // マイクOFFタブでSETUPを選択されたときの音声抽出設定タブ表示およびマイクONタブに移行せず
                            // サブ画面全分割未表示、非カメラ制御で画像をクリックされた時にメイン画面の音声アイコンを表示させる
                            //画像クリックで、サブ画面の音声アイコン変更する
                            this.ChangeExtractionAudioIconDisplay();
                        }
                        break;
                    // Any value other than 1, for example 0, disables the setup controls.
                    default: //マイクレコーダー停止中
                        this.MicSetupControlEnable(false);

                        // The icon is turned off by calling the icon's click handler directly with
                        // null sender and null arguments, so picMicReturn_MouseClick must not
                        // dereference either of them.
                        if (cameraControlPanelPage == (int)CameraControlPanelPage.Audio
                            || cameraControlPanelPage == (int)CameraControlPanelPage.FaceMatch)
                        {
                            // ○画面上マイクアイコンOFF.
                            picMicReturn_MouseClick(null, null);
                        }
                        break;
                }

                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "ReturnEventHandler() ExtractionAudio ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            // VoiceClear 切替コントロール値受け取り
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.VoiceClear)
            {

                //　音声ノイズ除去のラベルすべて未選択に変更
                lblVoiceClearHigh.ForeColor = System.Drawing.Color.White;
                lblVoiceClearLow.ForeColor = System.Drawing.Color.White;
                lblVoiceClearOFF.ForeColor = System.Drawing.Color.White;
                //Switch文で制御値取得
                switch (e.ReturnInfo.ReturnValue)
                {
                    // All three labels were reset to white just above, so at most one ends up
                    // highlighted with the ARGB color used here; a value that matches none of the
                    // three cases leaves every label white. Each case casts the enum to short to
                    // compare it with ReturnValue.
                    case (short)VoiceClearComponent.VoiceClearLogicValue.OFF:
                        // 帰ってきた値がOFFの場合 OFFのラベルの色をオレンジに変更し、他のメソッドを実行しない
                        lblVoiceClearOFF.ForeColor = System.Drawing.Color.FromArgb(-9851);
                        break;
                    case (short)VoiceClearComponent.VoiceClearLogicValue.Low:
                        // 帰ってきた値がlowの場合 Lowのラベルの色をオレンジに変更し、他のメソッドを実行しない
                        lblVoiceClearLow.ForeColor = System.Drawing.Color.FromArgb(-9851);
                        break;
                    case (short)VoiceClearComponent.VoiceClearLogicValue.High:
                        // 帰ってきた値がHighの場合 Highのラベルの色をオレンジに変更し、他のメソッドを実行しない
                        lblVoiceClearHigh.ForeColor = System.Drawing.Color.FromArgb(-9851);
                        break;
                }
                // The value is logged whether or not it matched a case.
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "ReturnEventHandler() VoiceClear ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            //タッチパネル異常
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.ErrTouchPanel)
            {
                //タッチパネル初期化失敗なので、タイトルを修正し、コメントのみを表示する。
                MessageBox.Show(this, this._mainRM.GetString("COM_MSG_ERROR_TOUCH_PANEL"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The touch-panel error message is shown with an empty title and is modal, so the
                // handler waits here for the user.
                APLog.Print("MainForm", APLog.LogLevel.INFO, "ReturnEventHandler() ErrTouchPanel ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            // NoiseReduction 切替コントロール値受け取り
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.NoiseReduction)
            {

                //　音声出力ノイズ自動抑制のラベルすべて未選択に変更
                lblNoiseReductionHigh.ForeColor = System.Drawing.Color.White;
                lblNoiseReductionLow.ForeColor = System.Drawing.Color.White;
                lblNoiseReductionOFF.ForeColor = System.Drawing.Color.White;
                //Switch文で制御値取得
                switch (e.ReturnInfo.ReturnValue)
                {
                    // Same pattern as the VoiceClear branch: the three noise-reduction labels are
                    // reset to white first, then only the label whose enum value equals
                    // ReturnValue is highlighted, and an unmatched value leaves all three white.
                    case (short)NoiseReductionComponent.NoiseReductionLogicValue.OFF:
                        // 帰ってきた値がOFFの場合 OFFのラベルの色をオレンジに変更し、他のメソッドを実行しない
                        lblNoiseReductionOFF.ForeColor = System.Drawing.Color.FromArgb(-9851);
                        break;
                    case (short)NoiseReductionComponent.NoiseReductionLogicValue.Low:
                        // 帰ってきた値がlowの場合 Lowのラベルの色をオレンジに変更し、他のメソッドを実行しない
                        lblNoiseReductionLow.ForeColor = System.Drawing.Color.FromArgb(-9851);
                        break;
                    case (short)NoiseReductionComponent.NoiseReductionLogicValue.High:
                        // 帰ってきた値がHighの場合 Highのラベルの色をオレンジに変更し、他のメソッドを実行しない
                        lblNoiseReductionHigh.ForeColor = System.Drawing.Color.FromArgb(-9851);
                        break;
                }
                // Logged at DEBUG level whatever the value.
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "ReturnEventHandler() NoiseReduction ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            //マイクボリューム更新
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.UpdateMicVolume)
            {
                // Values 1 to 16 each pick the matching icon image. Any other value, such as 0 or
                // 17, falls to the default and shows imgMicVolume06.
                switch (e.ReturnInfo.ReturnValue)
                {
                    case 1:
                        picMicIcon.Image = imgMicVolume01;
                        break;
                    case 2:
                        picMicIcon.Image = imgMicVolume02;
                        break;
                    case 3:
                        picMicIcon.Image = imgMicVolume03;
                        break;
                    case 4:
                        picMicIcon.Image = imgMicVolume04;
                        break;
                    case 5:
                        picMicIcon.Image = imgMicVolume05;
                        break;
                    case 6:
                        picMicIcon.Image = imgMicVolume06;
                        break;
                    case 7:
                        picMicIcon.Image = imgMicVolume07;
                        break;
                    case 8:
                        picMicIcon.Image = imgMicVolume08;
                        break;
                    case 9:
                        picMicIcon.Image = imgMicVolume09;
                        break;
                    case 10:
                        picMicIcon.Image = imgMicVolume10;
                        break;
                    case 11:
                        picMicIcon.Image = imgMicVolume11;
                        break;
                    case 12:
                        picMicIcon.Image = imgMicVolume12;
                        break;
                    case 13:
                        picMicIcon.Image = imgMicVolume13;
                        break;
                    case 14:
                        picMicIcon.Image = imgMicVolume14;
                        break;
                    case 15:
                        picMicIcon.Image = imgMicVolume15;
                        break;
                    case 16:
                        picMicIcon.Image = imgMicVolume16;
                        break;
                    default:
                        picMicIcon.Image = imgMicVolume06;
                        break;
                }
                // The raw value is stored even when it was out of range. For example, 20 shows the
                // image for level 6 but sets _micVolume to 20.
                _micVolume = e.ReturnInfo.ReturnValue;
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "ReturnEventHandler() MicVolume ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            // 既存クロッピング機能　＋　マルチショット
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.Cropping)
            {
                // Each cropping result decides whether the five-area and one-area cropping buttons
                // are enabled and, in some cases, which cropping mode is sent to the image areas.
                // The checks after this switch can still disable the buttons or change which
                // buttons are checked.
                switch (e.ReturnInfo.ReturnValue)
                {
                    // OtherCredentialGetAreaSetting and CroppingError both disable the cropping
                    // buttons. Only CroppingError, and only in one-area mode, also resets the
                    // cropping in the image areas and shows a layout error.
                    case (short)CroppingComponent.eCroppingReturn.OtherCredentialGetAreaSetting:
                    case (short)CroppingComponent.eCroppingReturn.CroppingError:
                        this.tbrFiveCroppingArea.Enabled = false;
                        this.tbrOneCroppingArea.Enabled = false;

                        if ((e.ReturnInfo.ReturnValue == (short)CroppingComponent.eCroppingReturn.CroppingError) &&
                             (this._areaMode == ImageAreaUC.AreaModeType.OneMode))
                        {
                            if (!this._flgFullScreenForm)
                            {
                                // The control timer is stopped before -1 is sent as the
                                // cropping-area value; the other cropping cases send the integer
                                // value of _croppingMode instead.
                                this.StopControlTimer();
                                this.allIP_SendMessageString(
                                    WMP_MAIN_P_CROPPING_AREA,
                                    ((-1).ToString()));
                            }
                            else
                            {
                                if (this._fullScreenForm != null)
                                {
                                    // In full screen, the full-screen form applies the cropping
                                    // mode itself; if that form is null, nothing is reset.
                                    this._fullScreenForm.SetCroppingMode();
                                }
                            }

                            // BeginInvoke queues the message box on the form's message loop, so
                            // the handler carries on and reattaches without waiting for the user;
                            // the box is shown without an owner window.
                            this.BeginInvoke((new Action(() =>
                            {
                                MessageBox.Show(this._mainRM.GetString("COM_MSG_ERROR_CROPPING_LAYOUT"),
                                    this._mainRM.GetString("MF_MSG_CROPPING_LAYOUT_ERROR_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            })));
                        }

                        break;
                    // The buttons are enabled only when the POS search monitor display is off and
                    // the selected area's icon type is not "VI"; otherwise the else path disables
                    // both.
                    case (short)CroppingComponent.eCroppingReturn.Cropping_Normal:
                        if ((this._isPOSSearchMonitorDisplay == false) &&
                            (this._areaInfo[this._selectArea].imageInfo.iconType != "VI"))
                        {
                            this.tbrFiveCroppingArea.Enabled = true;
                            this.tbrOneCroppingArea.Enabled = true;

                            //ズームが広角になった場合とそうでない場合
                            if (this._areaMode == ImageAreaUC.AreaModeType.OneMode &&
                                MaintenanceData.Instance.VisibilityEnhancementPrevSelect == (int)ConstantManager.BMCMode.BMC_MODE_OFF)
                            {
                                // The camera's cropping type is only looked up in one-area mode
                                // with the saved enhancement selection set to BMC_MODE_OFF; in
                                // other cases the buttons are enabled and nothing is sent.
                                croppingResolution = new CroppingResolution();

                                // When JudgeAndGetCroppingType returns true, 0 selects
                                // Cropping_WideAngle, 1 selects Cropping_Telephoto and any other
                                // value selects DoNOTcropping. When it returns false,
                                // _croppingMode keeps its earlier value, and that value is still
                                // sent below.
                                if (croppingResolution.JudgeAndGetCroppingType(this._areaInfo[this._selectArea].imageInfo.cameraID, out cropSelectValue))
                                {
                                    switch (cropSelectValue)
                                    {
                                        case 0:
                                            this._croppingMode = CroppingComponent.CroppingType.Cropping_WideAngle;
                                            break;
                                        case 1:
                                            this._croppingMode = CroppingComponent.CroppingType.Cropping_Telephoto;
                                            break;
                                        default:
                                            this._croppingMode = CroppingComponent.CroppingType.DoNOTcropping;
                                            break;
                                    }
                                }

                                if (!this._flgFullScreenForm)
                                {
                                    // The mode reaches the image areas as its integer value in
                                    // string form, after the control timer is stopped.
                                    this.StopControlTimer();
                                    this.allIP_SendMessageString(
                                        WMP_MAIN_P_CROPPING_AREA,
                                        ((int)this._croppingMode).ToString());
                                }
                                else
                                {
                                    if (this._fullScreenForm != null)
                                    {
                                        // In full screen, the full-screen form applies the mode;
                                        // if that form is null, nothing is sent.
                                        this._fullScreenForm.SetCroppingMode();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A POS search display or a "VI" icon type in the selected area
                            // disables both buttons.
                            this.tbrFiveCroppingArea.Enabled = false;
                            this.tbrOneCroppingArea.Enabled = false;
                        }
                        break;
                    // The buttons are enabled under the same POS search and "VI" checks as
                    // Cropping_Normal, but the mode sent is always DoNOTcropping, whatever the
                    // camera reports.
                    case (short)CroppingComponent.eCroppingReturn.Cropping_Disabled:
                        if ((this._isPOSSearchMonitorDisplay == false) &&
                            (this._areaInfo[this._selectArea].imageInfo.iconType != "VI"))
                        {
                            this.tbrFiveCroppingArea.Enabled = true;
                            this.tbrOneCroppingArea.Enabled = true;

                            croppingResolution2 = new CroppingResolution();
                            // The bool result of JudgeAndGetCroppingType is ignored here;
                            // cropSelectValue holds whatever the out argument returned and is
                            // stored back to the camera's cropping type further down.
                            croppingResolution2.JudgeAndGetCroppingType(this._areaInfo[this._selectArea].imageInfo.cameraID, out cropSelectValue);

                            //広角のまま解像度を大きくチェンジした場合を飛ばす
                            this._croppingMode = CroppingComponent.CroppingType.DoNOTcropping;

                            // The forced DoNOTcropping mode is sent in the same way as in the
                            // Cropping_Normal case: through the image areas when not in full
                            // screen, or through the full-screen form when it exists.
                            if (!this._flgFullScreenForm)
                            {
                                this.StopControlTimer();
                                this.allIP_SendMessageString(
                                    WMP_MAIN_P_CROPPING_AREA,
                                    ((int)this._croppingMode).ToString());
                            }
                            else
                            {
                                if (this._fullScreenForm != null)
                                {
                                    this._fullScreenForm.SetCroppingMode();
                                }
                            }

                            // The model pairs the selected area's camera id with the cropping type
                            // read above. SetCroppingType is called on the same CroppingResolution
                            // instance after the mode has been sent.
                            CroppingResolutionModel cropModel = new CroppingResolutionModel();
                            cropModel.CameraID = this._areaInfo[this._selectArea].imageInfo.cameraID;
                            cropModel.CroppingType = cropSelectValue;

                            croppingResolution2.SetCroppingType(cropModel);
                        }
                        else
                        {
                            this.tbrFiveCroppingArea.Enabled = false;
                            this.tbrOneCroppingArea.Enabled = false;
                        }
                        break;

                    // An exit error re-enables the buttons only when the saved enhancement
                    // selection is BMC_MODE_OFF; otherwise it leaves them as they were.
                    case (short)CroppingComponent.eCroppingReturn.Cropping_ExitError:
                        if (MaintenanceData.Instance.VisibilityEnhancementPrevSelect == (int)ConstantManager.BMCMode.BMC_MODE_OFF)
                        {
                            this.tbrFiveCroppingArea.Enabled = true;
                            this.tbrOneCroppingArea.Enabled = true;
                        }
                        break;
                }

                // 5分割・1分割ボタンが押せない条件である間は、ここまでに無効化されていても問題ないが無効化する
                if (MaintenanceData.Instance.VisibilityEnhancementPrevSelect != (int)ConstantManager.BMCMode.BMC_MODE_OFF
                    || this._pcMorCheckFlag && PCMORComponent.Instance.GetPCMOREnable(this._areaInfo[this._selectArea].imageInfo.cameraID))
                {
                    // This check runs after every cropping case and overrides any enabling done
                    // above. It disables both buttons when the enhancement selection is not OFF,
                    // or when _pcMorCheckFlag is set and PC MOR is enabled for the selected
                    // camera; && binds tighter than ||, so the PC MOR part is checked as one
                    // condition.
                    this.tbrFiveCroppingArea.Enabled = false;
                    this.tbrOneCroppingArea.Enabled = false;
                }

                // Only when the Enhance option is in the option list: a JudgeLiveIPCroppingMode
                // result of -1 enables enhancement for the current area mode, and any other result
                // disables it.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhance))
                {
                    if (this.JudgeLiveIPCroppingMode() == -1)
                    {
                        this.ChangeEnhancementEnable(true, this._areaMode);
                    }
                    else
                    {
                        this.ChangeEnhancementEnable(false, this._areaMode);
                    }
                }

                // The check states of the layout and cropping buttons are only updated in one-area
                // mode; in other modes they are left as they are.
                if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    // For every result except OtherCredentialGetAreaSetting, the live cropping
                    // mode decides which single button is checked.
                    if (e.ReturnInfo.ReturnValue != (short)CroppingComponent.eCroppingReturn.OtherCredentialGetAreaSetting)
                    {
                        // 1分割のライブ映像（クロッピングモードによるチェンジ）

                        switch (this.JudgeLiveIPCroppingMode())
                        {
                            // Each case checks exactly one of the five-area cropping button, the
                            // one-area cropping button, or the plain one-area layout item, which
                            // is kept in step on both the menu and the toolbar. A result of 0
                            // checks five-area, 1 checks one-area, and any other value, such as
                            // -1, checks the plain layout.
                            case 0:
                                this.mnuStrokesSwitch1.Checked = false;
                                this.tbrStrokesSwitch1.Checked = false;
                                tbrOneCroppingArea.Checked = false;
                                this.tbrFiveCroppingArea.Checked = true;
                                break;

                            case 1:
                                this.mnuStrokesSwitch1.Checked = false;
                                this.tbrStrokesSwitch1.Checked = false;
                                this.tbrOneCroppingArea.Checked = true;
                                this.tbrFiveCroppingArea.Checked = false;
                                break;

                            default:
                                this.mnuStrokesSwitch1.Checked = true;
                                this.tbrStrokesSwitch1.Checked = true;
                                this.tbrOneCroppingArea.Checked = false;
                                this.tbrFiveCroppingArea.Checked = false;
                                break;
                        }
                    }
                    else
                    {
                        // 1分割のライブ映像（通常）

                        this.mnuStrokesSwitch1.Checked = true;
                        // OtherCredentialGetAreaSetting always shows the plain one-area layout as
                        // checked and both cropping buttons unchecked.
                        this.tbrStrokesSwitch1.Checked = true;
                        this.tbrOneCroppingArea.Checked = false;
                        this.tbrFiveCroppingArea.Checked = false;
                    }
                }

                // The value is logged after all the button updates above.
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "ReturnEventHandler() Cropping ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            //クロッピングフレーム表示のチェックを変更する
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.CroppingFrame)
            {
                // Convert.ToBoolean on a number gives false only for 0. For example, 2 turns the
                // frame display on.
                showFrame = System.Convert.ToBoolean(e.ReturnInfo.ReturnValue);

                // The CheckedChanged handler is detached while Checked is set, so setting it here
                // does not run mnuCroppingFrame_CheckedChanged; _croppingRectDisplayMode is set
                // directly, and the handler is attached again afterwards.
                this.mnuCroppingFrame.CheckedChanged -= new System.EventHandler(this.mnuCroppingFrame_CheckedChanged);
                this.mnuCroppingFrame.Checked = showFrame;
                this._croppingRectDisplayMode = showFrame;
                this.mnuCroppingFrame.CheckedChanged += new System.EventHandler(this.mnuCroppingFrame_CheckedChanged);
            }
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.PCMOR)
            {
                // _prevAreaMode is saved before the PC MOR state is applied and written back
                // afterwards, so any change made to it by SetControlEnableFromPCMORState is
                // undone.
                ImageAreaUC.AreaModeType prevAreaMode = this._prevAreaMode;

                // _morStateExec is true only for the length of the SetControlEnableFromPCMORState
                // call, which lets code reached from that call tell it is running for a PC MOR
                // state change.
                this._morStateExec = true;

                SetControlEnableFromPCMORState(e.ReturnInfo.ReturnValue);

                this._morStateExec = false;

                this._prevAreaMode = prevAreaMode;
            }
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.PCMOR_Fisheye)
            {
                // The fisheye value is stored before the PC MOR menu items are updated from it.
                this._fishEyeMode = e.ReturnInfo.ReturnValue;

                SetPCMORMenuEnable();
            }
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.PCMOR_Error)
            {
                // AreaNo lists the image areas the error applies to; they are cleared below.
                int[] areaNo = e.ReturnInfo.AreaNo;

                // The area mode of the visible form is used: _areaMode normally, or the
                // full-screen form's mode when in full screen. If the full-screen flag is set but
                // that form is null, _areaMode is kept.
                ImageAreaUC.AreaModeType localAreaMode = this._areaMode;

                if (!this._flgFullScreenForm)
                {
                    localAreaMode = this._areaMode;
                }
                else if (this._fullScreenForm != null)
                {
                    localAreaMode = this._fullScreenForm.AreaMode;
                }

                // The listed areas are cleared for every error except Res1Cnt1 in one-area mode.
                // For example, Res1Cnt1 in a four-area layout clears the areas, but in one-area
                // mode only the message is shown.
                if (!(e.ReturnInfo.ReturnValue == (short)LogicMain.MorErrorType.Res1Cnt1 &&
                     localAreaMode == ImageAreaUC.AreaModeType.OneMode))
                {
                    if (!this._flgFullScreenForm)
                    {
                        // The listed areas are cleared on this form, or on the full-screen form
                        // when in full screen; a null full-screen form clears nothing.
                        this.SpecificAreaClear(areaNo);
                    }
                    else if (this._fullScreenForm != null)
                    {
                        this._fullScreenForm.SpecificAreaClear(areaNo);
                    }
                }

                // Each error kind has its own slot in _morErrorMessageDisplayEnable (0 for
                // NotSetMor, 1 for ErrImageType, 2 for Res1Cnt1). The slot is set true inside the
                // queued action while its box is open and false after it closes, so a new message
                // of that kind is not queued while the slot is true.
                if (e.ReturnInfo.ReturnValue == (short)LogicMain.MorErrorType.NotSetMor)
                {
                    if (!this._morErrorMessageDisplayEnable[0])
                    {
                        this.BeginInvoke((new Action(() =>
                        {
                            this._morErrorMessageDisplayEnable[0] = true;
                            MessageBox.Show(this._mainRM.GetString("COM_MSG_ERROR_PC_MOR_SET"),
                                this._mainRM.GetString("MF_MSG_PC_MOR_SET_ERROR_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this._morErrorMessageDisplayEnable[0] = false;
                        })));
                    }
                }
                else if (e.ReturnInfo.ReturnValue == (short)LogicMain.MorErrorType.ErrImageType)
                {
                    // Same pattern as NotSetMor, using slot 1 and the image-format message and
                    // title.
                    if (!this._morErrorMessageDisplayEnable[1])
                    {
                        this.BeginInvoke((new Action(() =>
                        {
                            this._morErrorMessageDisplayEnable[1] = true;
                            MessageBox.Show(this._mainRM.GetString("COM_MSG_ERROR_PC_MOR_IMAGEFORMAT"),
                                this._mainRM.GetString("MF_MSG_PC_MOR_IMAGEFORMAT_ERROR_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this._morErrorMessageDisplayEnable[1] = false;
                        })));
                    }
                }
                else if (e.ReturnInfo.ReturnValue == (short)LogicMain.MorErrorType.Res1Cnt1)
                {
                    // Res1Cnt1 uses slot 2. The message text depends on whether the visible layout
                    // is one-area or multi-area, and both texts share the image-format error
                    // title.
                    if (!this._morErrorMessageDisplayEnable[2])
                    {
                        if (localAreaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            this.BeginInvoke((new Action(() =>
                            {
                                this._morErrorMessageDisplayEnable[2] = true;
                                MessageBox.Show(this._mainRM.GetString("COM_MSG_ERROR_PC_MOR_ONE_AREA_RESOLUTION"),
                                    this._mainRM.GetString("MF_MSG_PC_MOR_IMAGEFORMAT_ERROR_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this._morErrorMessageDisplayEnable[2] = false;
                            })));
                        }
                        else
                        {
                            this.BeginInvoke((new Action(() =>
                            {
                                this._morErrorMessageDisplayEnable[2] = true;
                                MessageBox.Show(this._mainRM.GetString("COM_MSG_ERROR_PC_MOR_MULTI_AREA_RESOLUTION"),
                                    this._mainRM.GetString("MF_MSG_PC_MOR_IMAGEFORMAT_ERROR_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this._morErrorMessageDisplayEnable[2] = false;
                            })));
                        }
                    }
                }
            }
            //ドラッグアンドドロップ
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.DragDrop || e.ReturnInfo.Type == (int)LogicMain.ReturnType.SwapDrop)
            {
                // DragDrop and SwapDrop share this path: ReturnValue is the drop position within
                // the live block and LiveIP picks the block, and both are logged before the
                // position is adjusted.
                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                    "ReturnEventHandler() DragDrop Position = "
                    + e.ReturnInfo.ReturnValue + ", LiveIP = "
                    + e.ReturnInfo.LiveIP);

                // The position is shifted by a fixed offset for some layouts so it indexes the
                // full area list. For example, a drop at 1 in the four-area B layout becomes 3,
                // and a drop at 5 with LiveIP 2 in the 25- or 36-area layout becomes 29.
                int position = e.ReturnInfo.ReturnValue;

                switch (this._areaMode)
                {
                    case ImageAreaUC.AreaModeType.FourBMode:     // 4分割B
                        position = position + 2;
                        break;
                    case ImageAreaUC.AreaModeType.FourCMode:     // 4分割C
                        position = position + 16;
                        break;
                    case ImageAreaUC.AreaModeType.FourDMode:     // 4分割D
                        position = position + 18;
                        break;
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:     // 25分割
                    case ImageAreaUC.AreaModeType.ThirtySixMode:     // 36分割
                        // In the 25- and 36-area layouts, LiveIP 0 to 3 adds 0, 3, 24 or 27. Any
                        // other LiveIP value leaves the position as it is.
                        switch (e.ReturnInfo.LiveIP)
                        {
                            case 0:
                                break;
                            case 1:
                                position = position + 3;
                                break;
                            case 2:
                                position = position + 24;
                                break;
                            case 3:
                                position = position + 27;
                                break;
                        }
                        break;
                    case ImageAreaUC.AreaModeType.FortyNineMode:     // 49分割
                    case ImageAreaUC.AreaModeType.SixtyFourMode:     // 64分割
                        // In the 49- and 64-area layouts, the offsets are 0, 4, 32 or 36 for
                        // LiveIP 0 to 3; other LiveIP values again add nothing.
                        switch (e.ReturnInfo.LiveIP)
                        {
                            case 0:
                                break;
                            case 1:
                                position = position + 4;
                                break;
                            case 2:
                                position = position + 32;
                                break;
                            case 3:
                                position = position + 36;
                                break;
                        }
                        break;
                    // Every other layout uses the position as received.
                    default:
                        break;
                }

                // A DragDrop starts live video of the dropped equipment at the position; a
                // SwapDrop passes the same equipment and position to StartLiveForSwap.
                if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.DragDrop) // ドロップされた座標から、どのエリアにどのカメラを描画するかを決める
                {
                    this.StartLiveForEquipmentAndPosition(e.ReturnInfo.Equipment, position);
                }
                else  // カメラ機器同士を入れ替えめのStartLive
                {
                    this.StartLiveForSwap(e.ReturnInfo.Equipment, position);
                }

            }
            //ダブルクリック
            else if (e.ReturnInfo.Type == (int)LogicMain.ReturnType.DoubleClick)
            {
                // A double-click switches between the one-area layout and the layout kept in
                // _prevAreaMode.
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "ReturnEventHandler() DoubleClick Position = "
                    + e.ReturnInfo.ReturnValue);
                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode) //1分割以外
                {
                    // From any layout other than one-area, the view switches to one-area through
                    // the menu click handler. _prevAreaMode is saved before that call and restored
                    // after it, because the layout-switch handler overwrites it, and the next
                    // double-click reads it to choose where to go back to.
                    var prevAreaMode = _prevAreaMode;                   //1分割以外でのダブルクリックなら「1分割以外」で復元だがやり逃げ行為は出来ないので値保持と復元行為
                    this.mnuStrokesSwitch_Click(this.mnuStrokesSwitch1, e); //１分割表示だがスイッチ処理で値が書き換わるので
                    _prevAreaMode = prevAreaMode;                       //復元して値を元に戻す
                }
                else    //1分割画面にて処理を実施
                {
                    // In one-area mode, _prevAreaMode picks the menu item whose click handler
                    // restores that layout; ReturnEventArgs is passed through as the handler's
                    // EventArgs. SixBMode maps to mnuStrokesSwitch6, and a mode with no case here
                    // does nothing.
                    switch (_prevAreaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:          //一分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch1, e); //１分割表示
                            break;
                        case ImageAreaUC.AreaModeType.ThreeAMode:       //3分割A
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch3A, e); //1分割から移行した際に、同じ位置にある「3分割A」へ移行
                            break;
                        case ImageAreaUC.AreaModeType.ThreeBMode:       //3分割B
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch3B, e); //1分割から移行した際に、同じ位置にある「3分割B」へ移行
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:        //4分割A
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch4A, e); //1分割から移行した際に、同じ位置にある「4分割A」へ移行
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:        //4分割B
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch4B, e); //1分割から移行した際に、同じ位置にある「4分割B」へ移行
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:        //4分割C
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch4C, e); //1分割から移行した際に、同じ位置にある「4分割C」へ移行
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:        //4分割D
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch4D, e); //1分割から移行した際に、同じ位置にある「4分割D」へ移行
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:         //6分割B
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch6, e); //1分割から移行した際に、同じ位置にある「6分割」へ移行
                            break;
                        case ImageAreaUC.AreaModeType.SevenMode:        //7分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch7, e); //1分割から移行した際に、同じ位置にある「7分割」へ移行	
                            break;
                        case ImageAreaUC.AreaModeType.NineMode:         //9分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch9, e); //1分割から移行した際に、同じ位置にある「9分割」へ移行	
                            break;
                        case ImageAreaUC.AreaModeType.TenMode:          //10分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch10, e); //1分割から移行した際に、同じ位置にある「10分割」へ移行	
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode:        //13分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch13, e); //1分割から移行した際に、同じ位置にある「13分割」へ移行	
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:      //16分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch16, e); //1分割から移行した際に、同じ位置にある「16分割」へ移行	
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:      //25分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch25, e); //1分割から移行した際に、同じ位置にある「25分割」へ移行	
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:       //36分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch36, e); //1分割から移行した際に、同じ位置にある「36分割」へ移行	
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:       //49分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch49, e); //1分割から移行した際に、同じ位置にある「49分割」へ移行	
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:       //64分割
                            mnuStrokesSwitch_Click(this.mnuStrokesSwitch64, e); //1分割から移行した際に、同じ位置にある「64分割」へ移行
                            break;
                        default:
                            break;
                    }
                    // 各見た目変更処理は、mnuStrokesSwitch_Clickの中で実施している
                }
            }

            // Reattaching here ends the detached period that started on entry. The queued
            // BeginInvoke message boxes open only after this point.
            ReturnEventManager.Instance.ConnectReturnEventHandler(ReturnEventHandler);
        }

    }
}
