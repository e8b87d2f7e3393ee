/*
 * Handles Cu950 controller keys for the full-screen form: changing the screen layout (area mode),
 * requesting auto focus or auto tracking, and stopping the running pan-tilt, focus and luminosity
 * controls. A layout change follows a fixed order. It stops the controls and clears any cropping,
 * then picks the new mode from the key code, the current mode and SettingData's
 * OperationMaxScreenNumber. It then resets the group IDs, resizes, builds one text description of
 * every area and sends it to all processes under m_MutexMessage, and restarts playback if it was
 * running. The handlers share iaAreaMode, SelectAreaNo, _singleAreaMode and the event manager's
 * DisposeDataMode and JudgmentFlag flags.
 */
using System;
using System.Windows;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class FullScreenForm_4K : FullScreenFormBase
    {
        /// <summary>
        /// Runs the whole layout switch synchronously on the form. Each key branch below either
        /// returns early, when its target layout is already showing, or sets iaAreaMode and
        /// opeLogType. Every path that reaches the end then rebuilds and resends the full area
        /// description, even when the mode did not change.
        /// </summary>
        public void CuController_DisplayScreenChange(object sender, Cu950KeyEventArgs e)
        {
            // The wait cursor is reset to Default only on the SD early return and at the very end.
            // The early returns inside the key switch leave it unchanged.
            Cursor = Cursors.WaitCursor;

            string opeLogType = null;
            // During SD playback the key is ignored entirely. Nothing is stopped, no cropping is
            // cleared and DisposeDataMode is never raised.
            if (this.iaPlayState == ImageAreaUC.PlayStateType.PlaySD)
            {
                Cursor = Cursors.Default;
                return;
            }

            // Raised for the rest of the switch. Every later return in this method lowers it again
            // first, as does the final step, so changes to the exit paths must keep that pairing.
            _cu950ControllerEventManager.DisposeDataMode = true;

            // Clears the controller event manager, ends pan-tilt and stops the focus and
            // luminosity timers. This happens before the areas are rearranged, so no control keeps
            // acting on an area that is about to move.
            this.StopControlTimer();

            if (this.iaPlayState != ImageAreaUC.PlayStateType.Stop)
            {
                // Sent only when playback is not stopped. This is the same condition that later
                // triggers the stop-and-restart block, which resends a play time taken from
                // iaPlaytime.
                this.allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero);
            }

            // 該当エリアの最後のクロッピモードを取得する
            int oldCroppingMode = 0;
            CroppingResolution resolution = new CroppingResolution();

            // Looks up the last cropping type for the camera in the selected position. It only
            // acts when the lookup succeeds and the returned mode is not -1; any other result
            // leaves cropping untouched.
            if (resolution.JudgeAndGetCroppingType(this.iaAreaImageData[this.iaSelectPositon].imageInfo.cameraID, out oldCroppingMode))
            {
                if (oldCroppingMode != -1)
                {
                    // クロッピング解除
                    // クロッピング中、クロッピング状態取得
                    MainForm_4K.MainFormInstance.CroppingMode = CroppingComponent.CroppingType.NonMode;
                    // Cropping is cancelled on the main form first. The resulting CroppingMode,
                    // cast to int, is then broadcast to all processes, so every process sees the
                    // cancelled state before the layout changes.
                    allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA, ((int)MainForm_4K.MainFormInstance.CroppingMode).ToString());

                    // For every key except CU950_1, the cropping type that was just cancelled is
                    // written back for this camera through SetCroppingType. The one-screen key
                    // cancels cropping without storing it.
                    if (e.Code != Cu950Function.CU950_1)
                    {
                        CroppingResolutionModel croppingModel = new CroppingResolutionModel();
                        croppingModel.CameraID = this.iaAreaImageData[this.iaSelectPositon].imageInfo.cameraID;
                        croppingModel.CroppingType = oldCroppingMode;
                        resolution.SetCroppingType(croppingModel);
                    }
                }
            }

            // Key codes not listed here leave iaAreaMode unchanged and opeLogType null. The
            // rebuild below still runs, but no operation log is written.
            switch (e.Code)
            {
                // CU950_1 always targets the one-screen layout, whatever OperationMaxScreenNumber
                // is.
                case Cu950Function.CU950_1:
                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                    {
                        // A second press on the layout already shown is ignored. Only the flag is
                        // lowered before leaving.
                        _cu950ControllerEventManager.DisposeDataMode = false;
                        return; // 2回押されたら無視する
                    }
                    else
                    {
                        opeLogType = "OPE_LOG_DISP_SCREEN_1";
                        this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                    }
                    break;
                case Cu950Function.CU950_2:
                    // With a maximum of 4, 6, 7, 9, 10 or 13, this key only selects FourAMode,
                    // logged as plain 4. With 16, 25, THRTYSIX_SCREEN, 49 or SIXTY_FOUR_SCREEN, it
                    // steps through FourA, FourB, FourC and FourD. Any other maximum falls through
                    // without a change.
                    if (SettingData.Instance.OperationMaxScreenNumber == 4 || SettingData.Instance.OperationMaxScreenNumber == 6 || SettingData.Instance.OperationMaxScreenNumber == 9
                        || SettingData.Instance.OperationMaxScreenNumber == 7 || SettingData.Instance.OperationMaxScreenNumber == 10 || SettingData.Instance.OperationMaxScreenNumber == 13)
                    {
                        if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourAMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return; // 2回押されたら無視する
                        }
                        else
                        {
                            opeLogType = "OPE_LOG_DISP_SCREEN_4";
                            this.iaAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                        }
                    }
                    else if (SettingData.Instance.OperationMaxScreenNumber == 16 || SettingData.Instance.OperationMaxScreenNumber == 25
                        || SettingData.Instance.OperationMaxScreenNumber == FullScreenForm_4K.THRTYSIX_SCREEN
                        || SettingData.Instance.OperationMaxScreenNumber == 49
                        || SettingData.Instance.OperationMaxScreenNumber == FullScreenForm_4K.SIXTY_FOUR_SCREEN)
                    {
                        // The four-area variants form a loop, A to B to C to D and back to A. For
                        // example, with FourCMode showing, the press sets FourDMode and logs
                        // OPE_LOG_DISP_SCREEN_4D.
                        ImageAreaUC.AreaModeType areaMode = this.iaAreaMode;
                        switch (areaMode)
                        {
                            case ImageAreaUC.AreaModeType.FourAMode:
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourBMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_4B";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourBMode;
                                }
                                break;
                            case ImageAreaUC.AreaModeType.FourBMode:
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourCMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_4C";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourCMode;
                                }
                                break;
                            case ImageAreaUC.AreaModeType.FourCMode:
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourDMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_4D";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourDMode;
                                }
                                break;
                            case ImageAreaUC.AreaModeType.FourDMode:
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourAMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_4A";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                }
                                break;
                            // Any layout outside the four-area loop, such as NineMode, enters the
                            // loop at FourAMode.
                            default:
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourAMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_4A";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                }
                                break;
                        }
                    }
                    break;
                case Cu950Function.CU950_3:
                    // Nine areas are only offered when the maximum is at least 9. Below that, the
                    // key changes nothing but still reaches the rebuild.
                    if (SettingData.Instance.OperationMaxScreenNumber >= 9)
                    {
                        if (this.iaAreaMode == ImageAreaUC.AreaModeType.NineMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return; // 2回押されたら無視する
                        }
                        else
                        {
                            opeLogType = "OPE_LOG_DISP_SCREEN_9";
                            this.iaAreaMode = ImageAreaUC.AreaModeType.NineMode;
                        }
                    }
                    break;
                case Cu950Function.CU950_4:
                    // Sixteen areas require a maximum of at least 16. Otherwise the mode stays as
                    // it is.
                    if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                    {
                        if (this.iaAreaMode == ImageAreaUC.AreaModeType.SixteenMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return; // 2回押されたら無視する
                        }
                        else
                        {
                            opeLogType = "OPE_LOG_DISP_SCREEN_16";
                            this.iaAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        }
                    }
                    break;
                // CU950_5 steps to the next layout the maximum allows and wraps to OneMode after
                // the largest one. For example, with maximum 9 the presses go One, ThreeA, ThreeB,
                // FourA, SixB, Seven, Nine, then back to One. A maximum that matches none of a
                // step's conditions leaves the mode unchanged.
                case Cu950Function.CU950_5:
                    // 表示画面数
                    switch (this.iaAreaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:
                            // With a maximum of 1, the target is OneMode, which is already
                            // showing, so the press returns early and nothing happens.
                            if (SettingData.Instance.OperationMaxScreenNumber == 1)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_3A";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                            if (this.iaAreaMode == ImageAreaUC.AreaModeType.ThreeBMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return; // 2回押されたら無視する
                            }
                            else
                            {
                                opeLogType = "OPE_LOG_DISP_SCREEN_3B";
                                this.iaAreaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            // With a maximum of 3, the sequence wraps to one screen after ThreeB.
                            // Larger maximums continue to FourAMode.
                            if (SettingData.Instance.OperationMaxScreenNumber == 3)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourAMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    // The log text depends on the four-area family in use.
                                    // Maximums that only have one four-area layout log
                                    // OPE_LOG_DISP_SCREEN_4, while those with the A to D loop log
                                    // OPE_LOG_DISP_SCREEN_4A.
                                    if (SettingData.Instance.OperationMaxScreenNumber == 4 || SettingData.Instance.OperationMaxScreenNumber == 6
                                        || SettingData.Instance.OperationMaxScreenNumber == 9 || SettingData.Instance.OperationMaxScreenNumber == 7
                                        || SettingData.Instance.OperationMaxScreenNumber == 10 || SettingData.Instance.OperationMaxScreenNumber == 13)
                                    {
                                        opeLogType = "OPE_LOG_DISP_SCREEN_4";
                                    }
                                    else
                                    {
                                        opeLogType = "OPE_LOG_DISP_SCREEN_4A";
                                    }
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:
                            // From FourAMode, a maximum of 4 wraps to one screen. 6, 7, 9, 10 or
                            // 13 go to SixBMode, and 16 or more go to FourBMode, so only the
                            // larger setups walk through all four-area variants.
                            if (SettingData.Instance.OperationMaxScreenNumber == 4)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber == 6 || SettingData.Instance.OperationMaxScreenNumber == 7
                                || SettingData.Instance.OperationMaxScreenNumber == 9 || SettingData.Instance.OperationMaxScreenNumber == 10 || SettingData.Instance.OperationMaxScreenNumber == 13)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SixBMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_6";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.SixBMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourBMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_4B";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourBMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:
                            if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourCMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return; // 2回押されたら無視する
                            }
                            else
                            {
                                opeLogType = "OPE_LOG_DISP_SCREEN_4C";
                                this.iaAreaMode = ImageAreaUC.AreaModeType.FourCMode;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            if (this.iaAreaMode == ImageAreaUC.AreaModeType.FourDMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return; // 2回押されたら無視する
                            }
                            else
                            {
                                opeLogType = "OPE_LOG_DISP_SCREEN_4D";
                                this.iaAreaMode = ImageAreaUC.AreaModeType.FourDMode;
                            }
                            break;
                        // After the last four-area variant, the sequence continues with the
                        // six-area layout, so maximums of 16 and above pass through SixB, Seven,
                        // Nine, Ten and Thirteen before reaching Sixteen.
                        case ImageAreaUC.AreaModeType.FourDMode:
                            if (this.iaAreaMode == ImageAreaUC.AreaModeType.SixBMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return; // 2回押されたら無視する
                            }
                            else
                            {
                                opeLogType = "OPE_LOG_DISP_SCREEN_6";
                                this.iaAreaMode = ImageAreaUC.AreaModeType.SixBMode;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 6)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 7)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SevenMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_7";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.SevenMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SevenMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 7)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 9)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.NineMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_9";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.NineMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.NineMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 9)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 10)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.TenMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_10";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.TenMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.TenMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 10)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 13)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.ThirteenMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_13";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 13)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SixteenMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_16";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            // While playback is not stopped, SixteenMode always wraps back to
                            // OneMode, even when the maximum allows 25 or more. As a result,
                            // layouts above 16 are only reachable through this key while stopped.
                            if (SettingData.Instance.OperationMaxScreenNumber == 16 || this.iaPlayState != ImageAreaUC.PlayStateType.Stop)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 25)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.TwentyFiveMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_25";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 25)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= FullScreenForm_4K.THRTYSIX_SCREEN)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.ThirtySixMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_36";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == FullScreenForm_4K.THRTYSIX_SCREEN)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 49)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.FortyNineMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_49";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FortyNineMode;
                                }
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 49)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber == FullScreenForm_4K.SIXTY_FOUR_SCREEN)
                            {
                                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return; // 2回押されたら無視する
                                }
                                else
                                {
                                    opeLogType = "OPE_LOG_DISP_SCREEN_64";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                                }
                            }
                            break;
                        // SixtyFourMode is the end of the sequence and always returns to one
                        // screen.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return; // 2回押されたら無視する
                            }
                            else
                            {
                                opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            break;
                        // Any layout not handled above, including one reached only through another
                        // path, is reset to OneMode by this key.
                        default:
                            if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return; // 2回押されたら無視する
                            }
                            else
                            {
                                opeLogType = "OPE_LOG_DISP_SCREEN_1";
                                this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            break;
                    }
                    break;
            }

            // Recorded after the switch, so it holds the new mode, or the unchanged one when a key
            // had no effect.
            this.PrevAreaMode = this.iaAreaMode;

            // The extraction-audio and cropping group IDs are both reset to "0" and _lastGroupID
            // is cleared, so no group selection carries into the new layout.
            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
            allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
            this._lastGroupID = 0;

            // Areas are switched off before liveMainFormIP_resize changes the window geometry.
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

            this.liveMainFormIP_resize();

            // The string has one "AreaNNST:...:AreaNNED" block for every index from 0 up to
            // SIXTY_FOUR_SCREEN minus one, whatever the layout, followed by an AreaMode block and
            // a SelectArea block. The index is written with two digits, so area 3 becomes
            // "Area03ST:".
            string PID_setStr = "";

            if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
            {
                // Remembers that one-screen mode was entered. When a later switch goes to a
                // multi-area layout, this flag triggers the extra check on SelectAreaNo.
                this._singleAreaMode = true;

                //　最大エリア以下の場合は、最大エリア以上の表示組み合わせはダミーで設定。クロッピングなし
                for (int i = 0; i < FullScreenForm_4K.SIXTY_FOUR_SCREEN; ++i)
                {
                    // Slot 0 takes its size and position from entry 0 but its equipment, camera,
                    // target, type and alarm message from the currently selected area. This makes
                    // the selected camera fill the single screen.
                    if (i == 0)
                    {
                        PID_setStr += "Area" + i.ToString("d2") + "ST:";
                        PID_setStr += this.iaAreaImageData[0].width.ToString("d") + ",";
                        PID_setStr += this.iaAreaImageData[0].height.ToString("d") + ",";
                        PID_setStr += this.iaAreaImageData[0].locationX.ToString("d") + ",";
                        PID_setStr += this.iaAreaImageData[0].locationY.ToString("d") + ",";
                        PID_setStr += this.iaAreaImageData[this.SelectAreaNo].imageInfo.equipmentID.ToString("d") + ",";
                        PID_setStr += this.iaAreaImageData[this.SelectAreaNo].imageInfo.cameraID.ToString("d") + ",";
                        PID_setStr += this.iaAreaImageData[this.SelectAreaNo].imageInfo.getTarget.ToString("d") + ",";
                        PID_setStr += this.iaAreaImageData[this.SelectAreaNo].imageInfo.type + ",";
                        PID_setStr += this.iaAreaImageData[this.SelectAreaNo].imageInfo.additionImageInfo.alarmMessage;
                        PID_setStr += ":Area" + i.ToString("d2") + "ED";
                    }
                    else
                    {
                        // Every other slot gets a placeholder with the same nine fields: seven
                        // zeros, then an empty type and an empty alarm message.
                        PID_setStr += "Area" + i.ToString("d2") + "ST:";
                        PID_setStr += "0,0,0,0,0,0,0,," + ":Area" + i.ToString("d2") + "ED";
                    }
                }

                PID_setStr += "AreaMode:";
                PID_setStr += ((int)(iaAreaMode)).ToString("d");
                PID_setStr += ":AreaMode";

                // In one-screen mode the selected area sent to the processes is always 0, whatever
                // SelectAreaNo holds.
                PID_setStr += "SelectArea:0:SelectArea";
            }
            else
            {
                // A negative result from selectAreaNoCheck means the current SelectAreaNo is not
                // usable in the new layout.
                int validPosition = selectAreaNoCheck(iaAreaMode, SelectAreaNo);

                // 未設定は非選択エリアの１番目
                if (validPosition < 0)
                {
                    // The fallback index depends on the layout: FourB uses 2, FourC uses 16, FourD
                    // uses 18 and every other layout uses 0.
                    switch (this.iaAreaMode)
                    {
                        case ImageAreaUC.AreaModeType.FourBMode:
                            this.SelectAreaNo = 2;
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            this.SelectAreaNo = 16;
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            this.SelectAreaNo = 18;
                            break;
                        default:
                            this.SelectAreaNo = 0;
                            break;
                    }
                }
                else
                {
                    this.SelectAreaNo = validPosition;
                }

                // When coming back from one screen, the check is run once more on the SelectAreaNo
                // that was just assigned, and the same fallback table is applied again.
                if (this._singleAreaMode)
                {
                    validPosition = selectAreaNoCheck(iaAreaMode, SelectAreaNo);
                    if (validPosition < 0)
                    {
                        switch (this.iaAreaMode)
                        {
                            case ImageAreaUC.AreaModeType.FourBMode:
                                this.SelectAreaNo = 2;
                                break;
                            case ImageAreaUC.AreaModeType.FourCMode:
                                this.SelectAreaNo = 16;
                                break;
                            case ImageAreaUC.AreaModeType.FourDMode:
                                this.SelectAreaNo = 18;
                                break;
                            default:
                                this.SelectAreaNo = 0;
                                break;
                        }
                    }
                    else
                    {
                        this.SelectAreaNo = validPosition;
                    }
                }
                // Cleared on every multi-area switch, so the extra check above runs only on the
                // first switch after one-screen mode.
                this._singleAreaMode = false;

                // 最大エリア以下の場合は、最大エリア以上の表示組み合わせはダミーで設定。クロッピングなし
                for (int i = 0; i < FullScreenForm_4K.SIXTY_FOUR_SCREEN; ++i)
                {
                    // In multi-area layouts, each slot's text comes from imageInfoToString for
                    // that index rather than being built inline.
                    PID_setStr += imageInfoToString(i, this.iaAreaImageData);
                }

                PID_setStr += "AreaMode:";
                PID_setStr += ((int)(this.iaAreaMode)).ToString("d");
                PID_setStr += ":AreaMode";

                // Unlike one-screen mode, the chosen SelectAreaNo is sent as it stands after the
                // checks above.
                PID_setStr += "SelectArea:";
                PID_setStr += this.SelectAreaNo.ToString("d");
                PID_setStr += ":SelectArea";
            }

            //画面の再生を一旦止める
            WaitMutex(m_MutexMessage, -1);

            //今映ってる画面を全部止める。
            this.allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
            //　ライブIPにメッセージで各エリアの表示位置と表示対象を送る
            allIP_SendMessageString(WMP_IMAGE_INFO_SET, PID_setStr);

            // The mutex is held from before the stop-all message until after the image-info
            // message, so the stop and the new layout description are sent as one unit.
            ReleaseMutex(m_MutexMessage);

            // When playback was running, all areas are stopped again and restarted, using the play
            // state as the message parameter, after the play time has been sent.
            if (this.iaPlayState != ImageAreaUC.PlayStateType.Stop)
            {
                /* 再生中の場合は再度画面を止めて再開をかけてあげないといけない */
                string timeStr = "";
                allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);

                // The time is sent as nine comma-separated fields: year, month, day, hour, minute,
                // second and millisecond from Gmt, then TimeZone, then 1 or 0 for Summertime.
                if (this.iaPlaytime != null)
                {
                    // 全エリアに再生時刻を送る
                    timeStr = this.iaPlaytime.Gmt.Year.ToString("d");
                    timeStr += ",";
                    timeStr += this.iaPlaytime.Gmt.Month.ToString("d");
                    timeStr += ",";
                    timeStr += this.iaPlaytime.Gmt.Day.ToString("d");
                    timeStr += ",";
                    timeStr += this.iaPlaytime.Gmt.Hour.ToString("d");
                    timeStr += ",";
                    timeStr += this.iaPlaytime.Gmt.Minute.ToString("d");
                    timeStr += ",";
                    timeStr += this.iaPlaytime.Gmt.Second.ToString("d");
                    timeStr += ",";
                    timeStr += this.iaPlaytime.Gmt.Millisecond.ToString("d");
                    timeStr += ",";
                    timeStr += this.iaPlaytime.TimeZone.ToString();
                    timeStr += ",";

                    if (this.iaPlaytime.Summertime)
                        timeStr += "1";
                    else
                        timeStr += "0";
                }
                else
                {
                    // Without a play time, eight commas still give nine fields, all of them empty.
                    timeStr = ",,,,,,,,";
                }

                allIP_SendMessageString(WMP_MAIN_P_SET_PLAYTIME, timeStr);
                allIP_SendMessage(WM_FULL_P_RESTART_ALL_AREA, (int)this.iaPlayState, IntPtr.Zero);
            }

            // Popup messages are pushed behind while the area refresh, which carries iaProcNumber,
            // is sent, then brought back to the front.
            popupMsgSendToBack();
            this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this.iaProcNumber, IntPtr.Zero);
            popupMsgBringToFront();

            // opeLogType stays null when the key had no effect, for example CU950_4 with a maximum
            // below 16, so only real layout changes are logged.
            if (opeLogType != null)
            {
                OperationLogWriterLap(opeLogType, false, false, false);
            }

            // エンハンスメント機能が有効な場合
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ENHANCEMENT))
            {
                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    // 切替後の画面数が1分割の場合は、エンハンスメント機能を有効にする
                    this.ChangeEnhancementEnable(true, iaAreaMode);
                }
                else
                {
                    // 切替後の画面数が1分割以外の場合は、エンハンスメント機能を無効にする
                    this.ChangeEnhancementEnable(false, iaAreaMode);
                }
            }

            // This is the normal exit. The flag raised at the start is lowered and the cursor goes
            // back to Default.
            _cu950ControllerEventManager.DisposeDataMode = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes an operation log entry for a given equipment and camera, always tagged with the
        /// full-screen form name text key.
        /// </summary>
        private static void OperationLogWriterLap(string logMasseg, int equipmentID, int cameraID)
        {
            string formNameDispStr = "OPE_LOG_FORMNAME_FULLSCREEN";
            GuiLib.OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formNameDispStr);
        }

        /// <summary>
        /// Asks all processes to run auto focus or auto tracking on the selected area. It does
        /// nothing while the live IP reports any cropping mode other than -1.
        /// </summary>
        public void CuController_AutoFocusOrAutoTrack(object sender, Cu950KeyEventArgs e)
        {
            if (MainForm_4K.MainFormInstance.JudgeLiveIPCroppingMode() != -1)
            {
                // Both this refusal and the normal start below are logged at Error level.
                APLog.Print("FullScreenForm", APLog.LogLevel.Error, "CuController_AutoFocusOrAutoTrack() クロッピング中の為処理終了");
                return;
            }
            APLog.Print("FullScreenForm", APLog.LogLevel.Error, "CuController_AutoFocusOrAutoTrack()");

            try
            {
                // JudgmentFlag is lowered while the request is sent and raised again in finally,
                // together with the cursor, even if sending throws.
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                string wMessage;
                // The message is "mode,area". One-screen mode always sends area 0. In other
                // layouts the area is SelectAreaNo, so SelectAreaNo 5 gives the mode's integer
                // value followed by ",5".
                wMessage = ((int)this.iaAreaMode).ToString("d");
                wMessage += ",";

                if (this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                    wMessage += "0";
                else
                    wMessage += this.SelectAreaNo.ToString("d");	//選択中のエリアに対して処理を行う

                this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_TRACKORFOCUS, wMessage); //0x38:16進数(10進数56)

            }
            catch
            {
                // The exception is rethrown unchanged. The finally block below still restores the
                // cursor and JudgmentFlag before it reaches the caller.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }

        #region －－－－ Cu-950の各操作に関するイベント－－－－

        /// <summary>
        /// Cu950操作中のパンチルト、Focus、Luminosityの制御を停止する
        /// </summary>
        public override void StopControlTimer()
        {
            //Cu950操作のイベント管理クラスをクリア
            this._cu950ControllerEventManager.Clear();

            //パンチルトを停止
            this.ControllerPanTiltEnd();

            //Focus、Luminosityタイマーを停止
            picFocus_MouseUp(null, null);
            // The focus and luminosity mouse-up handlers are called directly with a null sender
            // and null arguments to stop their timers, so those handlers must not dereference
            // either parameter.
            picLuminosity_MouseUp(null, null);
        }
        #endregion


    }

}
