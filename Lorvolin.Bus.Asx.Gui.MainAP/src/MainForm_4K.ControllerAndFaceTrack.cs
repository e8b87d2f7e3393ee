/*
 * Handles keys from the hardware controller and the end of face extraction for the main monitoring
 * form. A layout key first stops any pan, tilt or lens motion and clears camera cropping. It then
 * picks the next area mode from the key and the configured maximum screen count, and rebuilds
 * every display process: the areas are stopped, a 64-block layout string is sent while the message
 * mutex is held, the playback time is resent when not live, and the form and timeline are
 * refreshed. The handlers share _areaMode, _selectArea, _playState and the DisposeDataMode,
 * JudgmentFlag and IsMainEnable flags of the controller event manager. When face extraction ends,
 * the form is re-enabled and either the faces that pass the score threshold are listed in a
 * thumbnail window, or the first face goes to the known-person search with a search mode taken
 * from the menu choice.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Microsoft.Win32;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MainForm.
    /// </summary>
    public partial class MainForm_4K : System.Windows.Forms.Form
    {

        /// <summary>
        /// CU950からの画面分割切替ボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        public void CuController_DisplayScreenChange(object sender, Cu950KeyEventArgs e)
        {
            // The wait cursor goes on before anything else. The early SD return just below puts it
            // back, so no exit leaves the wait cursor showing.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // writeLog stays null until a branch picks a log key. Only the multi-layout Screen4
            // path and the quartered path log through this variable; the other keys pass their key
            // directly.
            string writeLog = null;

            // SDBA2制御中は抜ける
            if (this._playState == ImageAreaUC.PlayStateType.PlaySD)
            {
                // In SD playback the handler leaves before DisposeDataMode is set and before the
                // control timer is stopped, so a layout key changes nothing at all in that state.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
                        
            // DisposeDataMode stays true while the layout is being rebuilt. Every path out of this
            // handler, including the "already in that mode" returns, sets it back to false, and
            // any new exit must do the same. The wait cursor is off while those returns can run.
            this._cu950ControllerEventManager.DisposeDataMode = true;

            ////パン・チルト開始の制御タイマーを止める
            this.StopControlTimer();

            // Any play state other than live counts as playback here. The playback time is
            // requested from every display process before the areas are torn down, and the
            // playback block near the end sends _playTime back to them.
            if (this._playState != ImageAreaUC.PlayStateType.Live)
            {
                ////再生時間情報要求
                this.allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
            }

            /**************************************等倍候補共通箇所*******************************/

            ////カメラクロップ時、一度解除してから設定を行う必要がある
            int croppingStatusValue;
            // One CroppingResolution instance is used both to judge the selected camera's crop
            // state and, for keys other than Screen1, to write the type back.
            CroppingResolution croppingResolution = new CroppingResolution();
            // Only the camera in the selected area is judged, so _selectArea must be a valid index
            // into _areaInfo when a key arrives. The reset below runs only when the call returns
            // true and the out value is not -1.
            if (croppingResolution.JudgeAndGetCroppingType(
                this._areaInfo[this._selectArea].imageInfo.cameraID,
                out croppingStatusValue) == true)
            {
                // An out value of -1 is treated as no crop in effect. The whole reset block is
                // then skipped and the menu and toolbar crop buttons keep their state.
                if (croppingStatusValue != -1)
                {
                    //全エリアのクロップ解除
                    CroppingComponent.CroppingType croppingType = CroppingComponent.CroppingType.NoCropping;
                    // The form's own _croppingMode is set to NoCropping before the message goes
                    // out, so local state and the display processes agree from this point on.
                    this._croppingMode = croppingType;
                    // Cropping is cleared for every area, not only for the selected one.
                    this.allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA, ((int)croppingType).ToString());

                    ////拡大表示にチェックが付いている場合は一時的に外す
                    if (ConstantManager.OptionList.Contains(OptionFunction.FourK))
                    {
                        // This runs while _areaMode still holds the layout from before the key,
                        // because the switch that picks the new mode comes later. It only runs
                        // when the FourK option is in the option list.
                        this.ChangeEnhancementEnable(true, this._areaMode);
                    }

                    // For any key other than Screen1, the stored cropping type is written back for
                    // the camera, because a value past the crop limit would otherwise stay stale.
                    if (e.Code != Cu950Function.Screen1)
                    {
                        ////クロップ値を越していた場合に値が更新されていないので更新する
                        CroppingResolutionModel model = new CroppingResolutionModel();
                        // The model pairs the selected camera with the croppingStatusValue read
                        // above, so the stored type is the one that was in effect before the reset
                        // to NoCropping.
                        model.CameraID = this._areaInfo[this._selectArea].imageInfo.cameraID;
                        model.CroppingType = croppingStatusValue;
                        // The write-back goes through the same CroppingResolution instance that
                        // judged the camera.
                        croppingResolution.SetCroppingType(model);
                    }

                    // Screen1 instead turns the strokes switch on and unchecks the five-area and
                    // one-area crop buttons in the menu and toolbar.
                    if (e.Code == Cu950Function.Screen1)
                    {
                        //クロップボタンを有効にする
                        this.mnuStrokesSwitch1.Checked = true;
                        // The menu item and the toolbar button for the strokes switch are kept in
                        // step, both set to checked.
                        this.tbrStrokesSwitch1.Checked = true;
                        this.tbrFiveCroppingArea.Checked = false;
                        this.tbrOneCroppingArea.Checked = false;
                    }
                }
            }
            ////カメラクロップ時、一度解除してから設定を行う必要がある End

            ////指定エリアの画像を変更する
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // The switch has no default case. A key code not listed here changes no mode and logs
            // nothing, yet the full rebuild below still runs with the current _areaMode.
            switch (e.Code)
            {
                // Each case either switches to a new mode and logs it, or, if that mode is already
                // shown, clears DisposeDataMode and returns without resending anything.
                case Cu950Function.Screen1:

                    // For example, a press while NineMode is shown switches to OneMode and logs
                    // the one-screen key. A press while OneMode is already shown takes the early
                    // return.
                    if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                    {
                        this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                        // The log entry is written as soon as the new mode is chosen, before any
                        // message about the layout is sent.
                        this.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_1", false, false, false);
                    }
                    else
                    {
                        // DisposeDataMode is cleared on this early return, just as it is at the
                        // normal end of the handler.
                        this._cu950ControllerEventManager.DisposeDataMode = false;
                        return;
                    }

                    break;

                // When the maximum is in neither list below (for example 1 or 3), Screen4 leaves
                // the mode unchanged and nothing is logged, but the rebuild still runs.
                case Cu950Function.Screen4:

                    // A maximum of 4, 6, 7, 9, 10 or 13 screens has only one four-area layout. A
                    // maximum of 16 to 64 has four of them, and each Screen4 press steps A, B, C,
                    // D and back to A.
                    if (SettingData.Instance.OperationMaxScreenNumber == 4
                        || SettingData.Instance.OperationMaxScreenNumber == 6
                        || SettingData.Instance.OperationMaxScreenNumber == 7
                        || SettingData.Instance.OperationMaxScreenNumber == 9
                        || SettingData.Instance.OperationMaxScreenNumber == 10
                        || SettingData.Instance.OperationMaxScreenNumber == 13)
                    {
                        // With a single four-area layout, a second Screen4 press while FourAMode
                        // is shown returns early, with no rebuild.
                        if (this._areaMode != ImageAreaUC.AreaModeType.FourAMode)
                        {
                            this._areaMode = ImageAreaUC.AreaModeType.FourAMode;
                            this.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_4", false, false, false);
                        }
                        else
                        {
                            this._cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                    }
                    else if (SettingData.Instance.OperationMaxScreenNumber == 16
                        || SettingData.Instance.OperationMaxScreenNumber == 25
                        || SettingData.Instance.OperationMaxScreenNumber == 36
                        || SettingData.Instance.OperationMaxScreenNumber == 49
                        || SettingData.Instance.OperationMaxScreenNumber == 64)
                    {
                        // The inner comparisons here are against a different mode than the case
                        // label, so each case always switches to the next mode. From any mode that
                        // is not a four-area mode, the press starts at 4A.
                        switch (this._areaMode)
                        {
                            // For example, four presses starting from 4A give 4B, 4C, 4D and then
                            // 4A again. Each press is logged with the key of the layout it lands
                            // on.
                            case ImageAreaUC.AreaModeType.FourAMode:
                                if (this._areaMode != ImageAreaUC.AreaModeType.FourBMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_4B";
                                    this._areaMode = ImageAreaUC.AreaModeType.FourBMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                break;
                            case ImageAreaUC.AreaModeType.FourBMode:
                                if (this._areaMode != ImageAreaUC.AreaModeType.FourCMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_4C";
                                    this._areaMode = ImageAreaUC.AreaModeType.FourCMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                break;
                            case ImageAreaUC.AreaModeType.FourCMode:
                                if (this._areaMode != ImageAreaUC.AreaModeType.FourDMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_4D";
                                    this._areaMode = ImageAreaUC.AreaModeType.FourDMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                break;
                            case ImageAreaUC.AreaModeType.FourDMode:
                                if (this._areaMode != ImageAreaUC.AreaModeType.FourAMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_4A";
                                    this._areaMode = ImageAreaUC.AreaModeType.FourAMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                break;
                            // The default case covers every mode that is not a four-area mode,
                            // such as OneMode or SixteenMode. A press from any of them lands on
                            // 4A.
                            default:
                                if (this._areaMode != ImageAreaUC.AreaModeType.FourAMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_4A";
                                    this._areaMode = ImageAreaUC.AreaModeType.FourAMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                break;
                        }
                        // writeLog is always set when this line is reached, because every inner
                        // case either assigns it or returns.
                        this.OperationLogWriterLap(writeLog, false, false, false);
                    }

                    // Control reaches here both after a logged change and after a maximum that
                    // matched neither list.
                    break;

                //ビデオポーズ
                case Cu950Function.VideoPause:

                    // The pause key chooses the nine-area layout, and only when the maximum is at
                    // least 9. Otherwise nothing in the switch changes, but the layout is still
                    // resent below.
                    if (SettingData.Instance.OperationMaxScreenNumber >= 9)
                    {
                        // With a maximum of 9 or more, pressing the pause key while NineMode is
                        // already shown returns early. From any other mode it switches to
                        // NineMode.
                        if (this._areaMode != ImageAreaUC.AreaModeType.NineMode)
                        {
                            this._areaMode = ImageAreaUC.AreaModeType.NineMode;
                            this.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_9", false, false, false);
                        }
                        else
                        {
                            this._cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                    }

                    // When the maximum is below 9, control reaches here with the mode unchanged.
                    break;

                case Cu950Function.Screen16:
                    // Screen16 is ignored inside the switch when the maximum is below 16, but the
                    // rest of the rebuild still runs.
                    if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                    {
                        // For example, with a maximum of 25, Screen16 from 9 areas switches to
                        // SixteenMode and logs the 16-screen key.
                        if (this._areaMode != ImageAreaUC.AreaModeType.SixteenMode)
                        {
                            this._areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                            this.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_16", false, false, false);
                        }
                        else
                        {
                            this._cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                    }

                    break;

                //クワトロ
                case Cu950Function.ScreenQuartered:

                    // The quartered key cycles through the layouts in order 1, 3A, 3B, 4A, (4B,
                    // 4C, 4D,) 6, 7, 9, 10, 13, 16, 25, 36, 49, 64, and goes back to 1 at the
                    // configured maximum. For example, with a maximum of 9 the cycle is 1, 3A, 3B,
                    // 4A, 6, 7, 9, 1.
                    switch (this._areaMode)
                    {
                        // Each case of the quartered cycle either chooses the next layout and sets
                        // writeLog, or leaves both untouched when the maximum has no next step.
                        // The null check after the switch covers the untouched case.
                        case ImageAreaUC.AreaModeType.OneMode:
                            // With a maximum of 1 the mode is already OneMode, so the press
                            // returns here without a rebuild.
                            if (SettingData.Instance.OperationMaxScreenNumber == 1)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                // Any maximum other than 1 moves from one area to 3A. This
                                // includes a maximum of 2, because no other value is tested here.
                                if (this._areaMode != ImageAreaUC.AreaModeType.ThreeAMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_3A";
                                    this._areaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            break;

                        // The step from 3A to 3B has no maximum check, so every maximum above 1
                        // passes through both three-area layouts.
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                            if (this._areaMode != ImageAreaUC.AreaModeType.ThreeBMode)
                            {
                                writeLog = "OPE_LOG_DISP_SCREEN_3B";
                                this._areaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                            }
                            else
                            {
                                this._cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            break;

                        // A maximum of 3 ends the cycle at 3B, and the next press returns to one
                        // area. For example, the full cycle is 1, 3A, 3B, 1.
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 3)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.FourAMode)
                                {
                                    // Maximums without the B, C and D layouts log this change as
                                    // plain "4". Larger maximums log it as "4A".
                                    if (SettingData.Instance.OperationMaxScreenNumber == 4
                                        || SettingData.Instance.OperationMaxScreenNumber == 6
                                        || SettingData.Instance.OperationMaxScreenNumber == 9
                                        || SettingData.Instance.OperationMaxScreenNumber == 7
                                        || SettingData.Instance.OperationMaxScreenNumber == 10
                                        || SettingData.Instance.OperationMaxScreenNumber == 13)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_4";
                                    }
                                    else
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_4A";
                                    }
                                    this._areaMode = ImageAreaUC.AreaModeType.FourAMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            break;

                        // From 4A there are three routes. A maximum of 4 returns to one area. A
                        // maximum of 6, 7, 9, 10 or 13 skips straight to the six-area layout. A
                        // maximum of 16 or more steps on to 4B.
                        case ImageAreaUC.AreaModeType.FourAMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 4)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber == 6 ||
                                SettingData.Instance.OperationMaxScreenNumber == 7 ||
                                SettingData.Instance.OperationMaxScreenNumber == 9 ||
                                SettingData.Instance.OperationMaxScreenNumber == 10 ||
                                SettingData.Instance.OperationMaxScreenNumber == 13)
                            {
                                // The six-area step uses SixBMode but logs the plain six-screen
                                // key. The same pairing is used from 4D below.
                                if (this._areaMode != ImageAreaUC.AreaModeType.SixBMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_6";
                                    this._areaMode = ImageAreaUC.AreaModeType.SixBMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                // For a maximum of 3 or below there is no branch here, so writeLog
                                // stays null and the mode is left unchanged. The null check before
                                // logging covers this case.
                                if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.FourBMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_4B";
                                        this._areaMode = ImageAreaUC.AreaModeType.FourBMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        // There is no maximum check on the B, C and D steps. The quartered key
                        // only reaches 4B from 4A when the maximum is 16 or more, but these cases
                        // act on whatever mode is current.
                        case ImageAreaUC.AreaModeType.FourBMode:
                            if (this._areaMode != ImageAreaUC.AreaModeType.FourCMode)
                            {
                                writeLog = "OPE_LOG_DISP_SCREEN_4C";
                                this._areaMode = ImageAreaUC.AreaModeType.FourCMode;
                            }
                            else
                            {
                                this._cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            break;

                        case ImageAreaUC.AreaModeType.FourCMode:
                            if (this._areaMode != ImageAreaUC.AreaModeType.FourDMode)
                            {
                                writeLog = "OPE_LOG_DISP_SCREEN_4D";
                                this._areaMode = ImageAreaUC.AreaModeType.FourDMode;
                            }
                            else
                            {
                                this._cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            break;

                        // 4D always goes on to the six-area layout, so with a maximum of 16 or
                        // more the cycle is 4A, 4B, 4C, 4D, 6.
                        case ImageAreaUC.AreaModeType.FourDMode:
                            if (this._areaMode != ImageAreaUC.AreaModeType.SixBMode)
                            {
                                writeLog = "OPE_LOG_DISP_SCREEN_6";
                                this._areaMode = ImageAreaUC.AreaModeType.SixBMode;
                            }
                            else
                            {
                                this._cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            break;

                        // A maximum of 6 wraps back to one area. A maximum of 7 or more moves to
                        // 7. A lower maximum, for example 4 when this mode was reached some other
                        // way, leaves the mode unchanged and writeLog null.
                        case ImageAreaUC.AreaModeType.SixBMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 6)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (SettingData.Instance.OperationMaxScreenNumber >= 7)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.SevenMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_7";
                                        this._areaMode = ImageAreaUC.AreaModeType.SevenMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        // A maximum of 7 wraps back to one area, and a maximum of 9 or more moves
                        // to 9. A maximum of 8 matches neither test, so the mode stays at 7 with
                        // nothing logged.
                        case ImageAreaUC.AreaModeType.SevenMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 7)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (SettingData.Instance.OperationMaxScreenNumber >= 9)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.NineMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_9";
                                        this._areaMode = ImageAreaUC.AreaModeType.NineMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        // A maximum of 9 wraps to one area, and a maximum of 10 or more moves to
                        // 10. For example, with a maximum of 9 the press after 9 shows a single
                        // area again.
                        case ImageAreaUC.AreaModeType.NineMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 9)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (SettingData.Instance.OperationMaxScreenNumber >= 10)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.TenMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_10";
                                        this._areaMode = ImageAreaUC.AreaModeType.TenMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        // A maximum of 10 wraps to one area, and a maximum of 13 or more moves to
                        // 13. A maximum of 11 or 12 leaves the mode at 10.
                        case ImageAreaUC.AreaModeType.TenMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 10)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (SettingData.Instance.OperationMaxScreenNumber >= 13)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.ThirteenMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_13";
                                        this._areaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        // A maximum of 13 wraps to one area, and a maximum of 16 or more moves to
                        // 16.
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 13)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.SixteenMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_16";
                                        this._areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        // For example, with a maximum of 64, a press from 16 moves to 25 in live
                        // view, but returns to one area during playback.
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            // In playback the cycle goes back to one area after 16, even when the
                            // maximum is higher.
                            if (SettingData.Instance.OperationMaxScreenNumber == 16 || this._playState != ImageAreaUC.PlayStateType.Live)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (SettingData.Instance.OperationMaxScreenNumber >= 25)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.TwentyFiveMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_25";
                                        this._areaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        // A maximum of 25 wraps to one area, and a maximum of 36 or more moves to
                        // 36.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 25)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (SettingData.Instance.OperationMaxScreenNumber >= 36)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.ThirtySixMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_36";
                                        this._areaMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        // A maximum of 36 wraps to one area, and a maximum of 49 or more moves to
                        // 49.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 36)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (SettingData.Instance.OperationMaxScreenNumber >= 49)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.FortyNineMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_49";
                                        this._areaMode = ImageAreaUC.AreaModeType.FortyNineMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 49)
                            {
                                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                                {
                                    writeLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    this._cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                            }
                            else
                            {
                                // Only a maximum of 64 goes on past 49. Any other maximum leaves
                                // the mode at 49 without logging.
                                if (SettingData.Instance.OperationMaxScreenNumber == 64)
                                {
                                    if (this._areaMode != ImageAreaUC.AreaModeType.SixtyFourMode)
                                    {
                                        writeLog = "OPE_LOG_DISP_SCREEN_64";
                                        this._areaMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                                    }
                                    else
                                    {
                                        this._cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }
                                }
                            }
                            break;

                        // 64 is the last layout in the cycle, so the press returns to one area
                        // whatever the maximum is.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                            {
                                writeLog = "OPE_LOG_DISP_SCREEN_1";
                                this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else
                            {
                                this._cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            break;

                        // Any mode that is not in the cycle goes back to one area.
                        default:
                            if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                            {
                                writeLog = "OPE_LOG_DISP_SCREEN_1";
                                this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else
                            {
                                this._cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            break;
                    }
                    // writeLog is null when the current case found no next layout for this
                    // maximum. Nothing is logged then, but the rebuild below still runs with the
                    // unchanged mode.
                    if (writeLog != null)
                    {
                        this.OperationLogWriterLap(writeLog, false, false, false);
                    }
                    break;
            }
            // From here on the handler does the rebuild with the wait cursor shown, after the
            // early returns could have left with the default cursor.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            ////再生モードを全エリア一時停止にするためにGroupIDを初期化しておく
            this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
            // Both group IDs are reset to "0" in every display process, and _lastGroupID is reset
            // to match on the line below, so that the form and the processes agree that no group
            // is active.
            this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
            this._lastGroupID = 0;

            //PAGING表示を終了
            if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
            {
                // When the camera control panel shows page 2 or 3, the panel is returned through
                // the same handler a mouse click would use. Null is passed for the sender and the
                // event arguments, so that handler must accept nulls.
                this.picMicReturn_MouseClick(null, null);
            }

            ////エリアの表示を全て無効に
            this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

            // sendStr collects the whole layout in one string, so the display processes receive
            // the new layout in a single message rather than area by area.
            string sendStr = "";
            // The test uses the mode chosen above, so a key that left the mode unchanged still
            // takes the branch for the current layout.
            if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
            {
                ////シングルエリア情報を全エリアの情報としてセット
                this._singleAreaMode = true;
                // In single mode all 64 blocks are still sent, so the receivers always get a full
                // table. Only block 00 has real data, and every other block is sent as zeros with
                // empty type and alarm fields.
                for (int i = 0; i < 64; i++)
                {
                    if (i == 0)
                    {
                        // Block 00 takes its size and position from area 0 but its camera,
                        // equipment, target, type and alarm from the selected area. That is how
                        // the selected camera fills the single screen. The selected area is then
                        // reported as 0.
                        sendStr += "Area" + i.ToString("d2") + "ST:";
                        // The fields of each block are, in order: width, height, X, Y, equipment
                        // ID, camera ID, target, type and alarm message.
                        sendStr += this._areaInfo[0].width.ToString() + ",";
                        sendStr += this._areaInfo[0].height.ToString() + ",";
                        sendStr += this._areaInfo[0].locationX.ToString() + ",";
                        sendStr += this._areaInfo[0].locationY.ToString() + ",";
                        sendStr += this._areaInfo[this._selectArea].imageInfo.equipmentID.ToString() + ",";
                        sendStr += this._areaInfo[this._selectArea].imageInfo.cameraID.ToString() + ",";
                        sendStr += this._areaInfo[this._selectArea].imageInfo.getTarget.ToString() + ",";
                        sendStr += this._areaInfo[this._selectArea].imageInfo.type + ",";
                        // The alarm message is the last field, so block 00 reads
                        // "Area00ST:w,h,x,y,equipment,camera,target,type,alarm:Area00ED".
                        sendStr += this._areaInfo[this._selectArea].imageInfo.additionImageInfo.alarmMessage;
                        sendStr += ":Area" + i.ToString("d2") + "ED";
                    }
                    else
                    {
                        sendStr += "Area" + i.ToString("d2") + "ST:";
                        // Seven zeros and two empty fields give the same nine comma-separated
                        // fields that block 00 has, so a receiver can parse every block in the
                        // same way.
                        sendStr += "0,0,0,0,0,0,0,,";
                        sendStr += ":Area" + i.ToString("d2") + "ED";
                    }
                }
                sendStr += "AreaMode:";
                // The mode is written as the integer value of the enum, not its name.
                sendStr += ((int)this._areaMode);
                sendStr += ":AreaMode";
                // SelectArea is reported as 0 in single mode, but _selectArea itself is not
                // changed here, so the selected area is still known when a layout with more areas
                // is chosen later.
                sendStr += "SelectArea:0:SelectArea";
            }
            else
            {
                // selectAreaNoCheck runs before the blocks are built, so the SelectArea value sent
                // below comes from the new area mode.
                this.selectAreaNoCheck(this._areaMode, ref this._selectArea);
                // Clearing _singleAreaMode marks that _areaInfo describes every area again, not
                // only the single-screen copy of the selected area.
                this._singleAreaMode = false;
                for (int i = 0; i < 64; i++)
                {
                    // imageInfoToString builds the block for index i from _areaInfo. All 64
                    // indexes are sent even when the layout has fewer areas.
                    sendStr += this.imageInfoToString(i, this._areaInfo);
                }
                sendStr += "AreaMode:";
                sendStr += ((int)this._areaMode);
                sendStr += ":AreaMode";
                sendStr += "SelectArea:";
                // _selectArea was passed by reference to selectAreaNoCheck just above, so the
                // number sent here is the value that call left.
                sendStr += this._selectArea;
                sendStr += ":SelectArea";
            }

            //DockImageの変更
            this.liveMainFormIP_resize();

            ////変更後の情報を送信
            this.WaitMutex(m_MutexMessage, -1);

            ////画像が残っている状態で新しいエリアを追加してしまうと
            ////古い画面＋新しい画面の画面表示になってしまう為、一度全エリア解除してから表示を行う

            this.allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

            // The layout string goes out only after every area has been stopped and while the
            // message mutex is held, so the display processes never mix the old picture with the
            // new layout. It is built as 64 blocks of "AreaNNST:...:AreaNNED", then
            // "AreaMode:n:AreaMode", then "SelectArea:n:SelectArea".
            this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, sendStr);
            // The mutex is released once the layout string has been sent. The playback messages
            // below are sent without holding it.
            this.ReleaseMutex(m_MutexMessage);

            // Playback gets a second stop, the stored time and a restart. Live view skips this
            // block entirely.
            if (this._playState != ImageAreaUC.PlayStateType.Live)
            {
                string playTime = "";
                this.allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                // _playTime may be null here, for example when no playback time has been stored
                // yet. The empty form of the field list is sent then.
                if (this._playTime != null)
                {
                    // The GMT parts are written with plain ToString and no zero padding, so
                    // January 5 is written as "1" and "5" rather than "01" and "05".
                    playTime = this._playTime.Gmt.Year.ToString();
                    playTime += ",";
                    playTime += this._playTime.Gmt.Month.ToString();
                    playTime += ",";
                    playTime += this._playTime.Gmt.Day.ToString();
                    playTime += ",";
                    playTime += this._playTime.Gmt.Hour.ToString();
                    playTime += ",";
                    playTime += this._playTime.Gmt.Minute.ToString();
                    playTime += ",";
                    playTime += this._playTime.Gmt.Second.ToString();
                    playTime += ",";
                    playTime += this._playTime.Gmt.Millisecond.ToString();
                    playTime += ",";
                    // The time zone comes from the _playTime object itself, not from the GMT
                    // value, and is written with its own ToString.
                    playTime += this._playTime.TimeZone.ToString();
                    playTime += ",";
                    // The summer-time flag is sent as 1 or 0, never as "True" or "False".
                    if (this._playTime.Summertime == true)
                    {
                        playTime += 1.ToString();
                    }
                    else
                    {
                        playTime += 0.ToString();
                    }
                }
                else
                {
                    playTime = ",,,,,,,,";
                }
                // The time string goes to every display process before the restart message that
                // follows, so the areas have the time before they start playing.
                this.allIP_SendMessageString(WMP_MAIN_P_SET_PLAYTIME, playTime);

                // In playback the areas are stopped again, given the playback time, and then
                // restarted with the current play state. The GMT fields are sent as
                // "year,month,day,hour,minute,second,ms,timezone,summer", for example
                // "2020,1,5,9,3,7,120,9,0". When no time is known, only the eight commas are sent,
                // so the field count stays the same.
                this.allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)this._playState, IntPtr.Zero);
            }

            // The popup messages are sent to the back while the layout refresh is posted and then
            // brought to the front again, so they stay above the redrawn areas.
            popupMsgSendToBack();

            ////レイアウト情報を設定
            this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, System.IntPtr.Zero);

            popupMsgBringToFront();

            // The form's own area layout is changed only after every display process has its new
            // layout. The timeline is then reloaded from one day before TLControl.DisplayDate to
            // one second before two days after it; if DisplayDate is midnight on day D, that is
            // D-1 00:00 to D+1 23:59:59.
            this.imageArea_AreaModeChange(this._areaMode);

            ////領域表示更新後に時刻表を更新
            this.StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

            // This is the normal exit, and it clears DisposeDataMode just as the early returns do.
            this._cu950ControllerEventManager.DisposeDataMode = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// CU950からのオートフォーカス／オートトラッキングボタン押下時のイベント
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        public void CuController_AutoFocusOrAutoTrack(object sender, Cu950KeyEventArgs e)
        {
            ////クロップ中は処理しない
            if (this.JudgeLiveIPCroppingMode() != -1)
            {
                // JudgeLiveIPCroppingMode returns -1 when no crop is in effect. Any other value
                // ends the handler here, before logging and before JudgmentFlag is touched.
                return;
            }

            APLog.Print("MainForm", APLog.LogLevel.Debug, "CuController_AutoFocusOrAutoTrack()");

            try
            {
                // JudgmentFlag is cleared for the duration of the send and is always restored in
                // the finally block, even if the send throws.
                this._cu950ControllerEventManager.JudgmentFlag = false;
                // The wait cursor is set inside the try, so the finally block always puts the
                // default cursor back.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                ////エリアモードと選択エリアを送信
                string sendStr = ((int)this._areaMode).ToString();
                // The message is "mode,area", with the mode as the enum's integer value. For
                // example, a nine-area layout with area 4 selected sends that mode's number, a
                // comma and 4.
                sendStr += ",";
                if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    // In single mode the area is sent as 0, matching the SelectArea value used in
                    // the single-mode layout string.
                    sendStr += "0";
                }
                else
                {
                    sendStr += this._selectArea.ToString();
                }
                // Only this one message is sent. Whether focus or tracking is used is not chosen
                // here.
                this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_TRACKORFOCUS, sendStr);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // JudgmentFlag is set back to true after the cursor is reset, whether or not the
                // send succeeded.
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
        
        /// <summary>
        /// パン・チルト開始・停止の制御タイマーを止める
        /// </summary>
        private void StopControlTimer()
        {
            // Controller state is cleared and each held zoom, focus and luminosity button is
            // released as if by mouse-up, so that no pan, tilt or lens motion keeps running across
            // the layout change.
            this._cu950ControllerEventManager.Clear();
            // Clear runs first, so the controller event manager holds no pan or tilt state when
            // ControllerPanTiltEnd and the button handlers below run.
            this.ControllerPanTiltEnd();
            // The zoom, focus and luminosity mouse-up handlers are called directly, with null for
            // the sender and the event arguments.
            this.picZoom_MouseUp(null, null);
            this.picFocus_MouseUp(null, null);
            this.picLuminosity_MouseUp(null, null);
            // StopPanTilt runs last, after every button has been released.
            this.StopPanTilt();
        }
        
        //アクティブウィンドウ判定
        public static bool FormCheck()
        {
            // This returns true only when the active form is exactly one of the three monitoring
            // form types. Subclasses of these types do not count, and it returns false when no
            // form of this application is active.
            System.Windows.Forms.Form form = Form.ActiveForm;
            // Form.ActiveForm is null when no form of this application is active, so the method
            // returns false then.
            if (form != null)
            {
                // GetType is compared with ==, so only these exact types match.
                if (form.GetType() == typeof(MainForm_4K) || form.GetType() == typeof(MapForm) || form.GetType() == typeof(FullScreenForm_4K))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Like FormCheck, this reads Form.ActiveForm at the time of the call, so the result
        /// depends on which window has focus at that moment.
        /// </summary>
        public static bool SearchFormCheck()
        {
            System.Windows.Forms.Form form = Form.ActiveForm;
            if (form != null)
            {
                // This matches only SearchForm_4K itself, compared by exact type.
                if (form.GetType() == typeof(SearchForm_4K))
                {
                    return true;
                }
            }
            return false;
        }
        
       /// <returns>再生状態判定</returns>
        public ImageAreaUC.PlayStateType GetPlayStateTypeObject
        {
            // This property only reads _playState, which the layout handler also tests for SD
            // playback and for live view.
            get { return this._playState; }
        }

        /// <summary>
        /// POS検索モニタ表示有効判定
        /// </summary>
        public bool IsPosSearchMonitorDisplay
        {
            // This property only reads the stored flag and computes nothing.
            get { return this._isPOSSearchMonitorDisplay; }
        }

        /// <summary>
        /// 顔抽出終了　メインフォームに戻る
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">FaceTrackEventArgsオブジェクト</param>
        public void FaceTrackEventHandler(object sender, Lorvolin.Bus.Asx.Logic.Equipments.FaceTrackEventArgs e)
        {

            // Environment.TickCount is logged at the start and the end, so the handler's run time
            // can be read from the debug log.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "FaceTrackEventHandler start:" + Environment.TickCount);

            // The main form was disabled during face extraction, so it is re-enabled here and
            // controller input is allowed again before the results are shown.
            this.Enabled = true;
            // IsMainEnable is set together with Enabled, so controller input resumes when the form
            // itself becomes usable again.
            this._cu950ControllerEventManager.IsMainEnable = true;
            this.Focus();

            // The popup messages are sent to the back and brought to the front again right away,
            // so they stay above the form that was just re-enabled.
            popupMsgSendToBack();
            popupMsgBringToFront();
            // When e is null, the form is only re-enabled and the end time logged; no window is
            // opened and _searchMode is not changed.
            if (e != null)
            {
                // These six collections are filled in step, so one index refers to the same face
                // in each of them.
                Collection<byte[]> bufImgs = new Collection<byte[]>();
                Collection<float> faceScores = new Collection<float>();
                Collection<int> posXs = new Collection<int>();
                Collection<int> posYs = new Collection<int>();
                Collection<int> posWs = new Collection<int>();
                Collection<int> posHs = new Collection<int>();

                //結果をコレクションに格納
                float faceScore = 0;
                // e.DetectResult is walked in order, so the kept faces keep their detection order.
                foreach (DetectResult_asm imageFaceResult in e.DetectResult)
                {
                    faceScore = imageFaceResult.GetDetectScore();

                    // The score threshold applies only to the normal face search. For menu-driven
                    // searches every detected face is kept.
                    if (e.ParticularPersonMenuSelect == 0 && faceScore < this._faceImageThreshold)
                    {// スコア不足の場合はスキップ
                        // Only faces whose score is at least _faceImageThreshold are kept on the
                        // normal search path. For example, with a threshold of 0.5, a face scored
                        // 0.49 is skipped and one scored 0.5 is kept.
                        continue;
                    }

                    bufImgs.Add(imageFaceResult.BytesImage);
                    faceScores.Add(faceScore);
                    posXs.Add(imageFaceResult.FacePos_x);
                    posYs.Add(imageFaceResult.FacePos_y);
                    posWs.Add(imageFaceResult.FacePos_w);
                    posHs.Add(imageFaceResult.FacePos_h);
                }

                // A menu selection of 0 means the normal face search. Any other value is handled
                // as a known-person menu action in the else branch.
                if (e.ParticularPersonMenuSelect == 0)
                {// 通常の顔検索からの起動
                    // 毎回破棄することとする
                    if (this.m_frmTlw != null)
                    {
                        // The previous thumbnail window is closed and released on every normal
                        // search, even when no face passes the threshold this time.
                        this.m_frmTlw.Close();
                        this.m_frmTlw = null;
                    }

                    // When no face passes, no window opens and _searchMode keeps its value.
                    if (bufImgs.Count > 0)
                    {
                        // The window gets the parallel collections and the current _searchMode,
                        // which may still hold a value set by an earlier known-person action.
                        this.m_frmTlw = new CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages.ThumbnailListWindow(
                                        bufImgs,
                                        faceScores,
                                        posXs,
                                        posYs,
                                        posWs,
                                        posHs,
                                        this._searchMode);
                        // Both callbacks are set before Show, so they are already in place when
                        // the window first appears.
                        this.m_frmTlw.UCRegistFaceImageCall = this.UCRegistFaceImageCall;
                        this.m_frmTlw.UCSetFaceImageCall = this.UCSetFaceImageCall;
                        this.m_frmTlw.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        // _searchMode is set back to 1 after the window is shown, so a later
                        // normal search starts from that value.
                        this.m_frmTlw.Show();

                        ////TLW画面を強制的に再描画を行うために Topmostを操作する
                        this.m_frmTlw.Topmost = true;
                        this.m_frmTlw.Topmost = false;

                        ////TLW画面を通常経由にリセット
                        this._searchMode = 1;
                    }

                }
                else
                {// 知ってる人のメニュー操作
                    // Menu selections 1 to 5 map to search modes 5, 6, 7, 2 and 3. Any other value
                    // maps to 1.
                    switch (e.ParticularPersonMenuSelect)
                    {
                        // For example, menu selection 4 sets search mode 2 and selection 1 sets
                        // search mode 5.
                        case 4:
                            this._searchMode = 2;
                            break;
                        case 5:
                            this._searchMode = 3;
                            break;
                        case 1:
                            this._searchMode = 5;
                            break;
                        case 2:
                            this._searchMode = 6;
                            break;
                        case 3:
                            this._searchMode = 7;
                            break;
                        default:
                            this._searchMode = 1;
                            break;
                    }

                    // The image is built from the first entry of bufImgs. On this path no face is
                    // skipped, so bufImgs[0] is the image of DetectResult[0].
                    BitmapImage imgData = new BitmapImage();
                    // Only the first detected face is used on this path, both for the image and
                    // for the position data.
                    MemoryStream faceMs = new MemoryStream(bufImgs[0]);

                    // StreamSource is set between BeginInit and EndInit, so the image reads the
                    // face bytes from the memory stream.
                    imgData.BeginInit();
                    imgData.StreamSource = faceMs;
                    imgData.EndInit();

                    // Freeze is called only when CanFreeze reports true.
                    if (imgData.CanFreeze)
                    {
                        // The bitmap is frozen when possible so it can be used from other threads.
                        imgData.Freeze();
                    }

                    // The position comes from DetectResult[0], the same face as the image, because
                    // this path applies no score filter.
                    int faceX = e.DetectResult[0].FacePos_x;
                    // KnowWhoData takes the X, Y, width and height as strings, each converted with
                    // plain ToString.
                    CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch.KnowWhoData knowWhoData = new CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch.KnowWhoData(
                                                  faceX.ToString(),
                                                  e.DetectResult[0].FacePos_y.ToString(),
                                                  e.DetectResult[0].FacePos_w.ToString(),
                                                  e.DetectResult[0].FacePos_h.ToString());

                    // knowWho_Click gets the frozen image, the menu selection and the position,
                    // after _searchMode has been set from the menu selection.
                    knowWho_Click(imgData, e.ParticularPersonMenuSelect, knowWhoData);
                }
            }

            // The end log runs on every path, including a null e.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "FaceTrackEventHandler end:" + Environment.TickCount);
        }
    }
}
