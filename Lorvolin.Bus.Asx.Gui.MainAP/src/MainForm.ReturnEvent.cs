/*
 * Applies results delivered through ReturnEventManager to the main form's controls and state. One
 * handler checks ReturnInfo.Type and runs one branch per type: visibility enhancement, extraction
 * audio, voice clear, noise reduction, mic volume, cropping, cropping frame, PC MOR, fish-eye,
 * area clearing, drag-drop or swap, and double-click. Many branches act on the full-screen form
 * when _flgFullScreenForm is set, and otherwise send a message through allIP_SendMessageString.
 * They share several fields: _areaMode, _prevAreaMode, _selectArea, _areaInfo and _croppingMode.
 * The handler is detached from ReturnEventManager for the whole body and attached again as its
 * last step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;





using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using CroppingType = Lorvolin.Bus.Asx.Logic.Equipments.Common.CroppingComponent.CroppingType;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Detaches itself from ReturnEventManager before doing any work and reattaches only after
        /// the last branch has finished. Exactly one branch runs for each event, chosen by
        /// ReturnInfo.Type. Types with no branch do nothing except detach and reattach. Several
        /// branches post message boxes with BeginInvoke rather than showing them directly, so those
        /// boxes appear only after this method has returned and the handler has been attached
        /// again.
        /// </summary>
        public void ReturnEventHandler(object sender, ReturnEventArgs e)
        {
            //Clear event
            ReturnEventManager.Instance.DisconnectReturnEventHandler(
                new System.EventHandler<ReturnEventArgs>(ReturnEventHandler));

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "ReturnEventHandler()");

            // The save button is disabled and the enhancement is cleared for every result except 0
            // and -6. For example, a result of -3 clears the enhancement and also shows message
            // 02. A result of -6 does neither and falls through to the default case, so the
            // enhancement stays applied.
            if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.VisibilityEnhancement)
            {
                if (e.ReturnInfo.ReturnValue != 0 && e.ReturnInfo.ReturnValue != -6)
                {
                    if (_ieForm != null)
                    {
                        _ieForm.ChangeSaveButtonEnable(false);
                    }

                    ClearVisibilityEnhancement();
                }

                // Groups the negative result codes into six messages. Several codes share one
                // text; for example -53, -1053, -2053 and -5053 all show message 05. Codes that
                // are not listed, such as 0, -6 or any positive value, show no box. Any new code
                // must be added to a group, or it will pass without a message.
                switch (e.ReturnInfo.ReturnValue)
                {
                    case -1:
                        MessageBox.Show(this, _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_01"),
                            _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_01"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;

                    case -3:
                        MessageBox.Show(this, _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_02"),
                            _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_02"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;

                    case -50:
                    case -52:
                        MessageBox.Show(this, _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_03"),
                            _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_03"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;

                    case -51:
                        MessageBox.Show(this, _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_04"),
                            _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_04"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;

                    case -53:
                    case -1053:
                    case -2053:
                    case -5053:
                        MessageBox.Show(this, _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_05"),
                            _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_05"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;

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
                        MessageBox.Show(this, _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_06"),
                            _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_ERR_TITLE_06"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;

                    default:
                        break;
                }

                // This runs after every visibility enhancement result, including success. The
                // cropping buttons stay usable only when VisibilityEnhancementPrevSelect equals 8.
                // The Cropping branch below checks the same value, so the two branches must be
                // changed together.
                if (MaintenanceData.Instance.VisibilityEnhancementPrevSelect != 8)
                {
                    tbrFiveCroppingArea.Enabled = false;
                    tbrOneCroppingArea.Enabled = false;
                }

                APLog.Print("MainForm", APLog.LogLevel.INFO,
                    "ReturnEventHandler() VisibilityEnhancement ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.Mask)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO,
                    "ReturnEventHandler() Mask ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.ExtractionAudio)
            {
                // A result of 1 turns the mic setup controls on. Any other value turns them off.
                switch (e.ReturnInfo.ReturnValue)
                {
                    case 1:
                        MicSetupControlEnable(true);

                        // On control panel pages 2 and 3, the extraction audio icon is shown in
                        // one of two ways. If the full-screen form is active, it is set there.
                        // Otherwise the value "1" is sent through allIP_SendMessageString. On
                        // other pages the icon changes only when _exAudioIconAlwaysDispleayMode is
                        // set.
                        if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                        {
                            if (_flgFullScreenForm)
                            {
                                if (_fullScreenForm != null)
                                {
                                    _fullScreenForm.SetExtractionAudioIconMode(true);
                                }
                            }
                            else
                            {
                                allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, "1");
                            }
                        }
                        else if (_exAudioIconAlwaysDispleayMode)
                        {
                            ChangeExtractionAudioIconDisplay();
                        }

                        break;

                    default:
                        // Any value other than 1 lands here, so unknown results also disable the
                        // mic controls.
                        MicSetupControlEnable(false);

                        if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                        {
                            // The click handler is called directly with a null sender and null
                            // arguments, so picMicReturn_MouseClick must not dereference either of
                            // them.
                            picMicReturn_MouseClick(null, null);
                        }

                        break;
                }

                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                    "ReturnEventHandler() ExtractionAudio ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.VoiceClear)
            {
                // All three labels are reset to white first, so exactly one of them is highlighted
                // afterwards. A value outside 0 to 2 leaves all three white.
                lblVoiceClearHigh.ForeColor = Color.White;
                lblVoiceClearLow.ForeColor = Color.White;
                lblVoiceClearOFF.ForeColor = Color.White;

                switch (e.ReturnInfo.ReturnValue)
                {
                    case 0:
                        // The highlight colour is RGB 255, 217, 133. The NoiseReduction branch
                        // uses the same value.
                        lblVoiceClearOFF.ForeColor = Color.FromArgb(255, 217, 133);
                        break;

                    case 1:
                        lblVoiceClearLow.ForeColor = Color.FromArgb(255, 217, 133);
                        break;

                    case 2:
                        lblVoiceClearHigh.ForeColor = Color.FromArgb(255, 217, 133);
                        break;
                }

                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                    "ReturnEventHandler() VoiceClear ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.ErrTouchPanel)
            {
                MessageBox.Show(this, _mainRM.GetString("COM_MSG_ERROR_TOUCH_PANEL"),
                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                APLog.Print("MainForm", APLog.LogLevel.INFO,
                    "ReturnEventHandler() ErrTouchPanel ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.NoiseReduction)
            {
                // Works the same way as the VoiceClear branch. All labels turn white, then the
                // label for 0, 1 or 2 is highlighted, and any other value leaves none highlighted.
                lblNoiseReductionHigh.ForeColor = Color.White;
                lblNoiseReductionLow.ForeColor = Color.White;
                lblNoiseReductionOFF.ForeColor = Color.White;

                switch (e.ReturnInfo.ReturnValue)
                {
                    case 0:
                        lblNoiseReductionOFF.ForeColor = Color.FromArgb(255, 217, 133);
                        break;

                    case 1:
                        lblNoiseReductionLow.ForeColor = Color.FromArgb(255, 217, 133);
                        break;

                    case 2:
                        lblNoiseReductionHigh.ForeColor = Color.FromArgb(255, 217, 133);
                        break;
                }

                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                    "ReturnEventHandler() NoiseReduction ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.MicVolume)
            {
                // Values 1 through 16 map one-to-one onto the sixteen mic volume images. For
                // example, 5 selects imgMicVolume05.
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
                        // Out-of-range values such as 0 or 17 fall back to image 06. The raw value
                        // is still stored in _micVolume below, so the icon and the field can
                        // disagree.
                        picMicIcon.Image = imgMicVolume06;
                        break;
                }

                // The received value is stored without any range check.
                _micVolume = e.ReturnInfo.ReturnValue;

                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                    "ReturnEventHandler() MicVolume ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.Cropping)
            {
                // The cropping buttons are disabled for results 0 and 2. Results 1, 3 and 4 may
                // enable them, and any other value leaves them as they were. Whatever this switch
                // sets, the check after it can disable them again.
                switch (e.ReturnInfo.ReturnValue)
                {
                    case 0:
                    case 2:
                        tbrFiveCroppingArea.Enabled = false;
                        tbrOneCroppingArea.Enabled = false;

                        // Only result 2 in one-area mode resets the cropping. The main view sends
                        // CroppingType.Unknown, while full-screen mode asks the full-screen form
                        // to refresh its cropping mode. The error box is posted with BeginInvoke,
                        // so it opens after this handler returns.
                        if (e.ReturnInfo.ReturnValue == 2
                            && _areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            if (!_flgFullScreenForm)
                            {
                                // StopControlTimer is called before every cropping area message in
                                // this file, so keep that order when adding new sends.
                                StopControlTimer();
                                allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA,
                                    ((int)CroppingType.Unknown).ToString());
                            }
                            else
                            {
                                if (_fullScreenForm != null)
                                {
                                    _fullScreenForm.SetCroppingMode();
                                }
                            }

                            BeginInvoke(new Action(() =>
                            {
                                MessageBox.Show(_mainRM.GetString("COM_MSG_ERROR_CROPPING_LAYOUT"),
                                _mainRM.GetString("MF_MSG_CROPPING_LAYOUT_ERROR_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }));
                        }

                        break;

                    case 1: //Five cropping
                        // Cropping stays disabled when the POS search monitor is shown or when the
                        // selected area's iconType is "VI". _areaInfo[_selectArea] is read here,
                        // so _selectArea must be a valid index.
                        if (!_isPOSSearchMonitorDisplay
                            && _areaInfo[_selectArea].imageInfo.iconType != "VI")
                        {
                            tbrFiveCroppingArea.Enabled = true;
                            tbrOneCroppingArea.Enabled = true;

                            // The camera's cropping type is queried only in one-area mode with
                            // VisibilityEnhancementPrevSelect equal to 8. If
                            // JudgeAndGetCroppingType returns false, _croppingMode keeps its
                            // previous value, and that value is still sent below.
                            if (_areaMode == ImageAreaUC.AreaModeType.OneMode
                                && MaintenanceData.Instance.VisibilityEnhancementPrevSelect == 8)
                            {
                                CroppingResolution _croppingResolution = new CroppingResolution();

                                int _cropingResult;

                                if (_croppingResolution.JudgeAndGetCroppingType(_areaInfo[_selectArea].imageInfo.cameraID, out _cropingResult) == true)
                                {
                                    // Maps the integer result onto CroppingType. Any value other
                                    // than FiveCropping or OneCropping becomes Unknown.
                                    switch (_cropingResult)
                                    {
                                        case (int)CroppingType.FiveCropping:
                                            _croppingMode = CroppingType.FiveCropping;
                                            break;
                                        case (int)CroppingType.OneCropping:
                                            _croppingMode = CroppingType.OneCropping;
                                            break;
                                        default:
                                            _croppingMode = CroppingType.Unknown;
                                            break;
                                    }
                                }

                                if (!_flgFullScreenForm)
                                {
                                    StopControlTimer();
                                    allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA,
                                        ((int)_croppingMode).ToString());
                                }
                                else
                                {
                                    if (_fullScreenForm != null)
                                    {
                                        _fullScreenForm.SetCroppingMode();
                                    }
                                }
                            }
                        }
                        else
                        {
                            tbrFiveCroppingArea.Enabled = false;
                            tbrOneCroppingArea.Enabled = false;
                        }

                        break;

                    // The live display is forced to Unknown. The camera's judged cropping type is
                    // then written back through SetCroppingType. The bool result of
                    // JudgeAndGetCroppingType is not checked, so whatever the out value holds is
                    // saved.
                    case 3:
                        if (!_isPOSSearchMonitorDisplay
                            && _areaInfo[_selectArea].imageInfo.iconType != "VI")
                        {
                            tbrFiveCroppingArea.Enabled = true;
                            tbrOneCroppingArea.Enabled = true;

                            CroppingResolution _croppingResolution = new CroppingResolution();

                            int _cropingResult;

                            // The out value is read into _cropingResult here, but it is used only
                            // at the end of this case, for the stored model. The live display gets
                            // Unknown.
                            _croppingResolution.JudgeAndGetCroppingType(_areaInfo[_selectArea].imageInfo.cameraID, out _cropingResult);

                            _croppingMode = CroppingType.Unknown;

                            if (!_flgFullScreenForm)
                            {
                                StopControlTimer();
                                allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA,
                                    ((int)_croppingMode).ToString());
                            }
                            else
                            {
                                if (_fullScreenForm != null)
                                {
                                    _fullScreenForm.SetCroppingMode();
                                }
                            }

                            // Builds a model holding the selected camera's ID and the type judged
                            // above, then saves it through SetCroppingType.
                            CroppingResolutionModel _croppingResolutionModel = new CroppingResolutionModel();

                            _croppingResolutionModel.CameraID = _areaInfo[_selectArea].imageInfo.cameraID;

                            _croppingResolutionModel.CroppingType = _cropingResult;

                            _croppingResolution.SetCroppingType(_croppingResolutionModel);

                        }
                        else
                        {
                            tbrFiveCroppingArea.Enabled = false;
                            tbrOneCroppingArea.Enabled = false;
                        }

                        break;

                    // The buttons are enabled only under the same VisibilityEnhancementPrevSelect
                    // check as elsewhere. Otherwise they keep their current state.
                    case 4:
                        if (MaintenanceData.Instance.VisibilityEnhancementPrevSelect == 8)
                        {
                            tbrFiveCroppingArea.Enabled = true;
                            tbrOneCroppingArea.Enabled = true;
                        }

                        break;
                }

                // This check is final and overrides the switch above. Because && binds tighter
                // than ||, it reads as "PrevSelect is not 8, or (_pcMorCheckFlag and PC MOR is
                // enabled for the selected camera)". For example, with PrevSelect 8, the flag set
                // and PC MOR enabled, both buttons end up disabled even after case 1 enabled them.
                if (MaintenanceData.Instance.VisibilityEnhancementPrevSelect != 8
                    || _pcMorCheckFlag && PCMORComponent.Instance.GetPCMOREnable(_areaInfo[_selectArea].imageInfo.cameraID))
                {
                    tbrFiveCroppingArea.Enabled = false;
                    tbrOneCroppingArea.Enabled = false;
                }

                // Applies only when the VI option is present. Enhancement is allowed only when
                // JudgeLiveIPCroppingMode returns -1; any cropping type it reports disables
                // enhancement.
                if (ConstantManager.OptionList.Contains(OptionFunction.VI))
                {
                    if (JudgeLiveIPCroppingMode() == -1)
                    {
                        ChangeEnhancementEnable(true, _areaMode);
                    }
                    else
                    {
                        ChangeEnhancementEnable(false, _areaMode);
                    }
                }

                // In one-area mode, exactly one of three check groups ends up checked: the
                // one-area switch, one cropping or five cropping. A result of 0 always selects the
                // one-area switch. Other results follow JudgeLiveIPCroppingMode, and Unknown or -1
                // falls back to the one-area switch.
                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    if (e.ReturnInfo.ReturnValue != 0)
                    {
                        switch (JudgeLiveIPCroppingMode())
                        {
                            case (int)CroppingType.FiveCropping:
                                mnuStrokesSwitch1.Checked = false;
                                tbrStrokesSwitch1.Checked = false;

                                tbrOneCroppingArea.Checked = false;
                                tbrFiveCroppingArea.Checked = true;
                                break;
                            case (int)CroppingType.OneCropping:
                                mnuStrokesSwitch1.Checked = false;
                                tbrStrokesSwitch1.Checked = false;

                                tbrOneCroppingArea.Checked = true;
                                tbrFiveCroppingArea.Checked = false;
                                break;
                            default:
                                mnuStrokesSwitch1.Checked = true;
                                tbrStrokesSwitch1.Checked = true;

                                tbrOneCroppingArea.Checked = false;
                                tbrFiveCroppingArea.Checked = false;
                                break;
                        }
                    }
                    else
                    {
                        mnuStrokesSwitch1.Checked = true;
                        tbrStrokesSwitch1.Checked = true;

                        tbrOneCroppingArea.Checked = false;
                        tbrFiveCroppingArea.Checked = false;
                    }
                }

                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                    "ReturnEventHandler() Cropping ReturnValue = " + e.ReturnInfo.ReturnValue);
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.CroppingRect)
            {
                // Convert.ToBoolean on an int gives true for any non-zero value. So 0 hides the
                // frame, while 1 or -1 shows it.
                bool _flgCroppingRectDisplay = Convert.ToBoolean(e.ReturnInfo.ReturnValue);

                // The CheckedChanged handler is detached while Checked is set, so that setting it
                // here does not run mnuCroppingFrame_CheckedChanged. The handler is attached again
                // two steps later.
                mnuCroppingFrame.CheckedChanged -= mnuCroppingFrame_CheckedChanged;

                mnuCroppingFrame.Checked = _flgCroppingRectDisplay;

                _croppingRectDisplayMode = _flgCroppingRectDisplay;

                mnuCroppingFrame.CheckedChanged += mnuCroppingFrame_CheckedChanged;
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.ChangePCMOR)
            {
                // _prevAreaMode is saved before the call and restored after it, so any change the
                // call makes to it does not last. _morStateExec is true only while
                // SetControlEnableFromPCMORState runs, so code that reads it can tell the call
                // came from here.
                ImageAreaUC.AreaModeType _tempAreaMode = _prevAreaMode;

                _morStateExec = true;

                SetControlEnableFromPCMORState(e.ReturnInfo.ReturnValue);

                _morStateExec = false;

                _prevAreaMode = _tempAreaMode;
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.FishEye)
            {
                // Stores the fish-eye value, then refreshes the PC MOR menu items, which may
                // depend on it.
                _fishEyeMode = e.ReturnInfo.ReturnValue;

                SetPCMORMenuEnable();
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.SpecificAreaClear)
            {
                // _areas holds the area numbers to clear, taken from ReturnInfo.AreaNo.
                int[] _areas = e.ReturnInfo.AreaNo;

                // Starts from the main form's layout. In full-screen mode the layout comes from
                // the full-screen form instead, and if that form is null the main layout is kept.
                ImageAreaUC.AreaModeType _currentAreaMode = _areaMode;

                if (!_flgFullScreenForm)
                {
                    _currentAreaMode = _areaMode;
                }
                else
                {
                    if (_fullScreenForm != null)
                    {
                        _currentAreaMode = _fullScreenForm.AreaMode;
                    }
                }

                // Areas are cleared for every result except 2 in one-area mode. For example,
                // result 2 in a four-area layout still clears them, and result 0 always does. The
                // clear goes to the main form or to the full-screen form, whichever is active.
                if (!(e.ReturnInfo.ReturnValue == 2
                    && _currentAreaMode == ImageAreaUC.AreaModeType.OneMode))
                {
                    if (!_flgFullScreenForm)
                    {
                        SpecificAreaClear(_areas);
                    }
                    else
                    {
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.SpecificAreaClear(_areas);
                        }
                    }
                }

                // Each of results 0, 1 and 2 has its own entry in _morErrorMessageDisplayEnable.
                // The entry is set when the posted action starts and cleared after its modal box
                // closes. While a box is open, further events with the same result post no second
                // box. Other results clear areas but show nothing.
                if (e.ReturnInfo.ReturnValue == 0)
                {
                    if (!_morErrorMessageDisplayEnable[0])
                    {
                        BeginInvoke(new Action(() =>
                        {
                            _morErrorMessageDisplayEnable[0] = true;

                            MessageBox.Show(_mainRM.GetString("COM_MSG_ERROR_PC_MOR_SET"),
                                _mainRM.GetString("MF_MSG_PC_MOR_SET_ERROR_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            _morErrorMessageDisplayEnable[0] = false;
                        }));
                    }
                }
                else if (e.ReturnInfo.ReturnValue == 1)
                {
                    if (!_morErrorMessageDisplayEnable[1])
                    {
                        BeginInvoke(new Action(() =>
                        {
                            _morErrorMessageDisplayEnable[1] = true;

                            MessageBox.Show(_mainRM.GetString("COM_MSG_ERROR_PC_MOR_IMAGEFORMAT"),
                                _mainRM.GetString("MF_MSG_PC_MOR_IMAGEFORMAT_ERROR_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            _morErrorMessageDisplayEnable[1] = false;
                        }));
                    }
                }
                else if (e.ReturnInfo.ReturnValue == 2)
                {
                    // For result 2, the text depends on the layout found above. One-area mode uses
                    // the one-area resolution message and all other layouts use the multi-area
                    // one, with the same title for both.
                    if (!_morErrorMessageDisplayEnable[2])
                    {
                        if (_currentAreaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                _morErrorMessageDisplayEnable[2] = true;

                                MessageBox.Show(_mainRM.GetString("COM_MSG_ERROR_PC_MOR_ONE_AREA_RESOLUTION"),
                                    _mainRM.GetString("MF_MSG_PC_MOR_IMAGEFORMAT_ERROR_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                _morErrorMessageDisplayEnable[2] = false;
                            }));
                        }
                        else
                        {
                            BeginInvoke(new Action(() =>
                            {
                                _morErrorMessageDisplayEnable[2] = true;

                                MessageBox.Show(_mainRM.GetString("COM_MSG_ERROR_PC_MOR_MULTI_AREA_RESOLUTION"),
                                    _mainRM.GetString("MF_MSG_PC_MOR_IMAGEFORMAT_ERROR_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                _morErrorMessageDisplayEnable[2] = false;
                            }));
                        }
                    }
                }
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.CameraDragDrop ||
                     e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.AreaSwap)
            {
                // ReturnValue is the drop position and LiveIP identifies which DMPAI instance
                // reported it. The log records both before the position is adjusted.
                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                    "ReturnEventHandler() DragDrop Position = " + e.ReturnInfo.ReturnValue +
                    ", LiveIP = " + e.ReturnInfo.LiveIP);

                int _position = e.ReturnInfo.ReturnValue;

                // Adds a fixed offset to the position for some layouts. For example, position 1 in
                // FourBMode becomes 3. Position 5 in TwentyFiveMode with LiveIP SECONDARY2 becomes
                // 29. Position 2 in SixtyFourMode with SECONDARY3 becomes 38. Layouts that are not
                // listed here, and PRIMARY or unmatched LiveIP values, keep the position
                // unchanged.
                switch (_areaMode)
                {
                    case ImageAreaUC.AreaModeType.FourBMode:
                        _position += 2;
                        break;
                    case ImageAreaUC.AreaModeType.FourCMode:
                        _position += 16;
                        break;
                    case ImageAreaUC.AreaModeType.FourDMode:
                        _position += 18;
                        break;
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        switch (e.ReturnInfo.LiveIP)
                        {
                            case (int)DMPAIIndex.PRIMARY:
                                break;
                            case (int)DMPAIIndex.SECONDARY1:
                                _position += 3;
                                break;
                            case (int)DMPAIIndex.SECONDARY2:
                                _position += 24;
                                break;
                            case (int)DMPAIIndex.SECONDARY3:
                                _position += 27;
                                break;
                        }
                        break;
                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                    case ImageAreaUC.AreaModeType.FortyNineMode:
                        switch (e.ReturnInfo.LiveIP)
                        {
                            case (int)DMPAIIndex.PRIMARY:
                                break;
                            case (int)DMPAIIndex.SECONDARY1:
                                _position += 4;
                                break;
                            case (int)DMPAIIndex.SECONDARY2:
                                _position += 32;
                                break;
                            case (int)DMPAIIndex.SECONDARY3:
                                _position += 36;
                                break;
                        }
                        break;
                }

                // Both event types share the adjusted position. A drag-drop starts live video for
                // the equipment at that position, while a swap goes through StartLiveForSwap.
                if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.CameraDragDrop)
                {
                    StartLiveForEquipmentAndPosition(e.ReturnInfo.Equipment, _position);
                }
                else
                {
                    StartLiveForSwap(e.ReturnInfo.Equipment, _position);
                }
            }
            else if (e.ReturnInfo.Type == (int)ReturnInfo.TypeDef.DoubleClick)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                    "ReturnEventHandler() DoubleClick Position = " + e.ReturnInfo.ReturnValue);

                // In a multi-area layout, a double-click switches to one-area mode through the
                // one-area menu handler. _prevAreaMode is saved before the call and restored after
                // it, so the layout recorded there survives and a later double-click can return to
                // it.
                if (_areaMode != ImageAreaUC.AreaModeType.OneMode)
                {
                    ImageAreaUC.AreaModeType _tempAreaMode = _prevAreaMode;

                    mnuStrokesSwitch_Click(mnuStrokesSwitch1, e);

                    _prevAreaMode = _tempAreaMode;
                }
                else
                {
                    // In one-area mode, the menu item matching _prevAreaMode is passed to the
                    // shared click handler, which switches the layout. If _prevAreaMode is
                    // OneMode, it stays one-area. Layouts not listed in this switch do nothing, so
                    // a new layout needs a case here.
                    switch (_prevAreaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch1, e);
                            break;
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch3A, e);
                            break;
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch3B, e);
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch4A, e);
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch4B, e);
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch4C, e);
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch4D, e);
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch6, e);
                            break;
                        case ImageAreaUC.AreaModeType.SevenMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch7, e);
                            break;
                        case ImageAreaUC.AreaModeType.NineMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch9, e);
                            break;
                        case ImageAreaUC.AreaModeType.TenMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch10, e);
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch13, e);
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch16, e);
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch25, e);
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch36, e);
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch49, e);
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            mnuStrokesSwitch_Click(mnuStrokesSwitch64, e);
                            break;
                    }
                }
            }

            //Set event
            ReturnEventManager.Instance.ConnectReturnEventHandler(
                new System.EventHandler<ReturnEventArgs>(ReturnEventHandler));
        }
    }
}
