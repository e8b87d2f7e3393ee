/*
 * Turns controller key presses and face-track results into changes on the operation screen. The
 * display-change handler first stops the controller's repeat actions and switches off any cropping
 * on the selected camera. It then picks a new area layout from the pressed key, the current layout
 * and the configured maximum screen count, and sends every image process the new layout, the area
 * list and, during playback, the play time, before the areas restart and refresh. The
 * auto-focus/track handler sends only the layout and the selected area. The face-track handler
 * either opens a thumbnail viewer of the detected faces or starts a person search from the first
 * face, and all handlers share _areaMode, _selectArea and flags on _cu950ControllerEventManager.
 */
using System;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using WF = System.Windows.Forms;
using System.Windows.Interop;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.IO;

using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.ControllerLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;


using Microsoft.VisualBasic;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// asm200の操作画面のクラス
    /// コントローラの処理（送信・受信共に）はすべてここに集約する
    /// 設定画面とアラーム画面をフルスクリーンも、クローズするまではフォーカスを持ち、
    /// 上記の画面が表示されている場合は操作画面が非表示になる
    /// </summary>
    public partial class MainForm : Form
    {
        #region メソッド

        /// <summary>
        /// CUコントローラの動作設定押下時に実行されるイベントハンドラ
        /// 複数持った場合コントローラ番号から扱うカメラ、
        /// 表示ﾓｰﾄﾞを特定する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_DisplayScreenChange(object sender, Cu950KeyEventArgs e)
        {
            // The wait cursor is shown for the whole change. The returns inside the layout switch
            // rely on the Default reset made just before that switch, and the end of the method
            // resets it again.
            Cursor = WF.Cursors.WaitCursor;
            // funcJp collects the log key of the chosen layout. It stays null when a branch of the
            // key-13 switch picks nothing, and the check after that switch uses this to skip
            // logging.
            String funcJp = null;
            // In PlaySD state the key is ignored outright, before DisposeDataMode is raised or any
            // timer is stopped, so nothing needs undoing on this exit.
            if (_playState == ImageAreaUC.PlayStateType.PlaySD)
            {
                Cursor = WF.Cursors.Default;
                return;
            }

            //画質関連処理
            _cu950ControllerEventManager.DisposeDataMode = true;
            // DisposeDataMode, raised just above, stays true until the end of the method, and each
            // return after this point lowers it first. Stopping the timers before anything else
            // means no pan, tilt, zoom, focus or luminosity action keeps repeating while the
            // layout is rebuilt.
            StopControlTimer();
            // Outside live view the current play position is requested before the areas are
            // stopped. _playTime is sent back to the processes further down, once the new layout
            // is in place.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                //再生タイムを取得する
                allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
            }

            //モードを取得して、面拡大の処理を実行
            int _eqCroppingMode;

            // Cropping is checked only for the camera of the selected area.
            // JudgeAndGetCroppingType reports through its bool whether a type was found, and
            // through the out value which type.
            CroppingResolution _croppingResolution = new CroppingResolution();
            if (_croppingResolution.JudgeAndGetCroppingType(_areaInfo[_selectArea].imageInfo.cameraID, out _eqCroppingMode))
            {
                // Any cropping other than TYPE_NONE is switched off before the layout changes. The
                // shared _croppingMode becomes TYPE_NONE, and its integer goes to every image
                // process as a string.
                if (_eqCroppingMode != (int)CroppingComponent.CroppingType.TYPE_NONE)
                {
                    _croppingMode = CroppingComponent.CroppingType.TYPE_NONE;
                    allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA, ((int)_croppingMode).ToString());
                    // With the CropEnhance option, enhancement is enabled for the area mode that
                    // is still current, because the layout switch below has not run yet.
                    if (ConstantManager.OptionList.Contains(OptionFunction.CropEnhance))
                    {
                        ChangeEnhancementEnable(true, _areaMode);
                    }
                    // For every key except CTRL16, the cropping type that was active is written
                    // back for this camera with the value read above. For example, camera 5 with
                    // type 2 is stored as camera 5, type 2.
                    if (e.Code != Cu950Function.CTRL16)
                    {
                        CroppingResolutionModel _update = new CroppingResolutionModel();
                        _update.CameraID = _areaInfo[_selectArea].imageInfo.cameraID;
                        _update.CroppingType = _eqCroppingMode;
                        _croppingResolution.SetCroppingType(_update);
                    }
                    // For CTRL16 nothing is stored. Instead, the menu item and toolbar button for
                    // stroke switch 1 are checked, and both cropping-area toolbar buttons are
                    // cleared.
                    if (e.Code == Cu950Function.CTRL16)
                    {
                        mnuStrokesSwitch1.Checked = true;
                        tbrStrokesSwitch1.Checked = true;
                        tbrFiveCroppingArea.Checked = false;
                        tbrOneCroppingArea.Checked = false;
                    }
                }
            }

            Cursor = WF.Cursors.Default;
            // Each case either sets _areaMode to the layout to show or returns when that layout is
            // already shown. A key that has no case here, or a branch that picks nothing, leaves
            // _areaMode as it is, and the rest of the method still resends the current layout.
            switch (e.Code)
            {
                //ｺﾝﾄﾛｰﾗ上面の「フルスクリーン」キー押下の場合、'[1]画面で表示する
                case Cu950Function.CTRL16:
                    // Pressing full screen while one area is already shown only lowers
                    // DisposeDataMode and returns. The timers stay stopped, and any cropping reset
                    // above has already been sent.
                    if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                    {
                        _cu950ControllerEventManager.DisposeDataMode = false;
                        return;
                    }
                    // The log key is written only when the layout really changes, so the returns
                    // above leave no log line.
                    _areaMode = ImageAreaUC.AreaModeType.OneMode;
                    OperationLogWriterLap("OPE_LOG_DISP_SCREEN_1");
                    break;
                //ｺﾝﾄﾛｰﾗ上面の「ﾌﾛﾝﾄﾊﾟﾈﾙ(EN)」キー押下の場合、'[4]画面で表示する
                case Cu950Function.CTRL15:
                    // With a maximum of 4, 6, 7, 9, 10 or 13 screens there is only one four-area
                    // layout, so this key selects it directly.
                    if (SettingData.Instance.OperationMaxScreenNumber == 4 ||
                        SettingData.Instance.OperationMaxScreenNumber == 6 ||
                        SettingData.Instance.OperationMaxScreenNumber == 9 ||
                        SettingData.Instance.OperationMaxScreenNumber == 7 ||
                        SettingData.Instance.OperationMaxScreenNumber == 10 ||
                        SettingData.Instance.OperationMaxScreenNumber == 13)
                    {
                        // A repeated press while four-area A is shown changes nothing and returns
                        // early.
                        if (_areaMode == ImageAreaUC.AreaModeType.FourAMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        _areaMode = ImageAreaUC.AreaModeType.FourAMode;
                        OperationLogWriterLap("OPE_LOG_DISP_SCREEN_4");
                    }
                    else if (SettingData.Instance.OperationMaxScreenNumber == 16 ||
                             SettingData.Instance.OperationMaxScreenNumber == 25 ||
                             SettingData.Instance.OperationMaxScreenNumber == 36 ||
                             SettingData.Instance.OperationMaxScreenNumber == 49 ||
                             SettingData.Instance.OperationMaxScreenNumber == 64)
                    {
                        // With 16 or more screens this key steps through the four-area layouts A,
                        // B, C, D and back to A. Any other current layout, such as nine areas,
                        // jumps to A, and the log key always names the target layout.
                        switch (_areaMode)
                        {
                            //4(A) => 4(B)
                            case ImageAreaUC.AreaModeType.FourAMode:
                                if (_areaMode == ImageAreaUC.AreaModeType.FourBMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_4B";
                                _areaMode = ImageAreaUC.AreaModeType.FourBMode;
                                break;
                            //4(B) => 4(C)
                            case ImageAreaUC.AreaModeType.FourBMode:
                                if (_areaMode == ImageAreaUC.AreaModeType.FourCMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_4C";
                                _areaMode = ImageAreaUC.AreaModeType.FourCMode;
                                break;
                            //4(C) => 4(D)
                            case ImageAreaUC.AreaModeType.FourCMode:
                                if (_areaMode == ImageAreaUC.AreaModeType.FourDMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_4D";
                                _areaMode = ImageAreaUC.AreaModeType.FourDMode;
                                break;
                            //4(D) => 4(A)
                            case ImageAreaUC.AreaModeType.FourDMode:
                                if (_areaMode == ImageAreaUC.AreaModeType.FourAMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_4A";
                                _areaMode = ImageAreaUC.AreaModeType.FourAMode;
                                break;
                            default:
                                if (_areaMode == ImageAreaUC.AreaModeType.FourAMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_4A";
                                _areaMode = ImageAreaUC.AreaModeType.FourAMode;
                                break;
                        }
                        // One log line is written for whichever four-area layout was chosen in the
                        // switch above.
                        OperationLogWriterLap(funcJp);
                    }
                    // A maximum in neither list, for example 1, 3 or 8, reaches this break with
                    // _areaMode unchanged and nothing logged.
                    break;
                //ｺﾝﾄﾛｰﾗ上面の「送信専用IN」キー押下の場合、9で表示する
                case Cu950Function.CTRL09:
                    // Nine areas are offered only when the maximum is at least 9. Below that the
                    // key changes nothing, and the layout is resent as it is.
                    if (SettingData.Instance.OperationMaxScreenNumber >= 9)
                    {
                        if (_areaMode == ImageAreaUC.AreaModeType.NineMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        _areaMode = ImageAreaUC.AreaModeType.NineMode;
                        OperationLogWriterLap("OPE_LOG_DISP_SCREEN_9");
                    }
                    break;
                //ｺﾝﾄﾛｰﾗ上面の「送信専用1」キー押下の場合、16画面で表示する
                case Cu950Function.CTRL06:
                    // Sixteen areas follow the same rule with a minimum of 16. A maximum of 13
                    // leaves the layout unchanged here.
                    if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                    {
                        if (_areaMode == ImageAreaUC.AreaModeType.SixteenMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        _areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        OperationLogWriterLap("OPE_LOG_DISP_SCREEN_16");
                    }
                    break;
                //ｺﾝﾄﾛｰﾗ上面の「I/O 1」キー押下の場合、[次表示ﾓｰﾄﾞ]
                case Cu950Function.CTRL13:
                    // Key 13 steps to the next layout in a fixed ring that is cut short at the
                    // configured maximum, where it wraps to one area. With a maximum of 9 the ring
                    // is 1, 3A, 3B, 4, 6, 7, 9 and back to 1. With 16 it is 1, 3A, 3B, 4A, 4B, 4C,
                    // 4D, 6, 7, 9, 10, 13, 16 and back to 1.
                    switch (_areaMode)
                    {
                        //1 => 3(A) or 1
                        case ImageAreaUC.AreaModeType.OneMode:
                            // A maximum of 1 keeps one area, and since one area is already shown
                            // this returns without change. Any other maximum moves on to
                            // three-area A.
                            if (SettingData.Instance.OperationMaxScreenNumber == 1)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_3A";
                                _areaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                            }
                            break;
                        //3(A) => 3(B)
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                            if (_areaMode == ImageAreaUC.AreaModeType.ThreeBMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            funcJp = "OPE_LOG_DISP_SCREEN_3B";
                            _areaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                            break;
                        //3(B) => 4 or 1
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            // A maximum of exactly 3 wraps from three-area B back to one area, and
                            // any other maximum moves on to four-area A.
                            if (SettingData.Instance.OperationMaxScreenNumber == 3)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.FourAMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                // Maximums that have a single four-area layout log it as plain 4,
                                // while 16 and above log it as 4A, the first of four.
                                if (SettingData.Instance.OperationMaxScreenNumber == 4 ||
                                    SettingData.Instance.OperationMaxScreenNumber == 6 ||
                                    SettingData.Instance.OperationMaxScreenNumber == 9 ||
                                    SettingData.Instance.OperationMaxScreenNumber == 7 ||
                                    SettingData.Instance.OperationMaxScreenNumber == 10 ||
                                    SettingData.Instance.OperationMaxScreenNumber == 13)
                                {
                                    funcJp = "OPE_LOG_DISP_SCREEN_4";
                                }
                                else
                                {
                                    funcJp = "OPE_LOG_DISP_SCREEN_4A";
                                }
                                _areaMode = ImageAreaUC.AreaModeType.FourAMode;
                            }
                            break;
                        //4(A) => 1 or 4(B) or 6(B)
                        case ImageAreaUC.AreaModeType.FourAMode:
                            // From four-area A the next step depends on the maximum. 4 wraps to
                            // one area, 6, 7, 9, 10 and 13 go to the six-area layout, and 16 or
                            // more continue to 4B. A value such as 5 or 8 matches none of these
                            // and leaves the layout unchanged.
                            if (SettingData.Instance.OperationMaxScreenNumber == 4)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber == 6 ||
                                     SettingData.Instance.OperationMaxScreenNumber == 7 ||
                                     SettingData.Instance.OperationMaxScreenNumber == 9 ||
                                     SettingData.Instance.OperationMaxScreenNumber == 10 ||
                                     SettingData.Instance.OperationMaxScreenNumber == 13)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.SixBMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_6";
                                _areaMode = ImageAreaUC.AreaModeType.SixBMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.FourBMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_4B";
                                _areaMode = ImageAreaUC.AreaModeType.FourBMode;
                            }
                            break;
                        //4(B) => 4(C)
                        case ImageAreaUC.AreaModeType.FourBMode:
                            if (_areaMode == ImageAreaUC.AreaModeType.FourCMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            funcJp = "OPE_LOG_DISP_SCREEN_4C";
                            _areaMode = ImageAreaUC.AreaModeType.FourCMode;
                            break;
                        //4(C) => 4(D)
                        case ImageAreaUC.AreaModeType.FourCMode:
                            if (_areaMode == ImageAreaUC.AreaModeType.FourDMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            funcJp = "OPE_LOG_DISP_SCREEN_4D";
                            _areaMode = ImageAreaUC.AreaModeType.FourDMode;
                            break;
                        //4(D) => 6(B)
                        case ImageAreaUC.AreaModeType.FourDMode:
                            // 4D is the last four-area layout, so the ring continues to the
                            // six-area layout with the 6 log key.
                            if (_areaMode == ImageAreaUC.AreaModeType.SixBMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            funcJp = "OPE_LOG_DISP_SCREEN_6";
                            _areaMode = ImageAreaUC.AreaModeType.SixBMode;
                            break;
                        //6(B) => 7 or 1
                        case ImageAreaUC.AreaModeType.SixBMode:
                            // A maximum of 6 wraps to one area and 7 or more goes on to seven
                            // areas. Below 6 nothing is picked, and funcJp stays null.
                            if (SettingData.Instance.OperationMaxScreenNumber == 6)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 7)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.SevenMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_7";
                                _areaMode = ImageAreaUC.AreaModeType.SevenMode;
                            }
                            break;
                        //7 => 9 or 1
                        case ImageAreaUC.AreaModeType.SevenMode:
                            // The same wrap-or-advance rule repeats from here to 49: a maximum
                            // equal to the current count wraps to one area, and a larger one moves
                            // to the next count.
                            if (SettingData.Instance.OperationMaxScreenNumber == 7)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 9)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.NineMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_9";
                                _areaMode = ImageAreaUC.AreaModeType.NineMode;
                            }
                            break;
                        //9 => 10 or 1
                        case ImageAreaUC.AreaModeType.NineMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 9)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 10)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.TenMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_10";
                                _areaMode = ImageAreaUC.AreaModeType.TenMode;
                            }
                            break;
                        //10 => 13 or 1
                        case ImageAreaUC.AreaModeType.TenMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 10)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 13)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.ThirteenMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_13";
                                _areaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                            }
                            break;
                        //13 => 16 or 1
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 13)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.SixteenMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_16";
                                _areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                            }
                            break;

                        //16 => 25 or 1
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            // Outside live view the ring stops at 16 and wraps to one area
                            // whatever the maximum. So 25 areas and more are reached only in live
                            // view.
                            if (SettingData.Instance.OperationMaxScreenNumber == 16 ||
                                _playState != ImageAreaUC.PlayStateType.Live)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 25)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_25";
                                _areaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                            }
                            break;
                        //25 => 36 or 1
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 25)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 36)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.ThirtySixMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_36";
                                _areaMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                            }
                            break;
                        //36 => 49 or 1
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 36)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber >= 49)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.FortyNineMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_49";
                                _areaMode = ImageAreaUC.AreaModeType.FortyNineMode;
                            }
                            break;
                        // From 49 areas only a maximum of exactly 64 goes on. A maximum of 49
                        // wraps, and any other value keeps the layout and leaves funcJp null.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            if (SettingData.Instance.OperationMaxScreenNumber == 49)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_1";
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber == 64)
                            {
                                if (_areaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                funcJp = "OPE_LOG_DISP_SCREEN_64";
                                _areaMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                            }
                            break;
                        //64 => 1
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // 64 areas is the end of the ring and wraps to one area.
                            if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            funcJp = "OPE_LOG_DISP_SCREEN_1";
                            _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            break;

                        default:
                            // A current layout that is not part of the ring falls back to one
                            // area.
                            if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }
                            funcJp = "OPE_LOG_DISP_SCREEN_1";
                            _areaMode = ImageAreaUC.AreaModeType.OneMode;
                            break;
                    }
                    // Only a branch that picked a layout writes a log line.
                    if (funcJp != null)
                    {
                        OperationLogWriterLap(funcJp);
                    }
                    break;
            }
            // The wait cursor is shown again for the messaging below, after the Default set that
            // covered the early returns.
            Cursor = WF.Cursors.WaitCursor;
            //dpmc->dpmcの札幌版拡張出力音声のOFF送信
            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");

            // The cropping group is cleared in every process, and _lastGroupID is zeroed with it
            // so that the stored id matches what was sent.
            allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
            _lastGroupID = 0;
            // On camera panel pages 2 and 3 the mic-return handler is called directly with a null
            // sender and null args, so that handler must not read either of them.
            if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
            {
                picMicReturn_MouseClick(null, null);
            }

            //それぞれのエリアに画像オフ表示する
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
            // sendString holds one "AreaNNST:...:AreaNNED" block for each of the MAX_AREA areas,
            // followed by the area mode and the selected area in the same tag-value-tag form. The
            // "d2" format pads the index, so area 3 reads Area03.
            String sendString = "";

            //コントローラを操作座標が1Areaの場合
            if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
            {
                // In one-area mode, area 0 is sent with its own size and position but with the
                // image info of the selected area, so the camera that was selected fills the
                // single area. Every other area gets zeroed fields.
                _singleAreaMode = true;

                for (int i = 0; i < MAX_AREA; i++)
                {
                    if (i == 0)
                    {
                        sendString += "Area" + i.ToString("d2") + "ST:";
                        sendString += _areaInfo[0].width.ToString() + ",";
                        sendString += _areaInfo[0].height.ToString() + ",";
                        sendString += _areaInfo[0].locationX.ToString() + ",";
                        sendString += _areaInfo[0].locationY.ToString() + ",";
                        // Equipment, camera, target, type and alarm message all come from
                        // _selectArea, not from area 0.
                        sendString += _areaInfo[_selectArea].imageInfo.equipmentID.ToString() + ",";
                        sendString += _areaInfo[_selectArea].imageInfo.cameraID.ToString() + ",";
                        sendString += _areaInfo[_selectArea].imageInfo.getTarget.ToString() + ",";
                        sendString += _areaInfo[_selectArea].imageInfo.type + ",";
                        sendString += _areaInfo[_selectArea].imageInfo.additionImageInfo.alarmMessage;
                        sendString += ":Area" + i.ToString("d2") + "ED";
                    }
                    else
                    {
                        // The filler "0,0,0,0,0,0,0,," holds nine fields, seven zeros and two
                        // empty ones, matching the nine fields of area 0. For example, area 3
                        // becomes "Area03ST:0,0,0,0,0,0,0,,:Area03ED".
                        sendString += "Area" + i.ToString("d2") + "ST:";
                        sendString += "0,0,0,0,0,0,0,,";
                        sendString += ":Area" + i.ToString("d2") + "ED";
                    }
                }
                sendString += "AreaMode:";
                sendString += ((int)_areaMode).ToString();
                sendString += ":AreaMode";
                // The selected area is sent as 0 because only one area is shown. _selectArea
                // itself is not changed on this path.
                sendString += "SelectArea:0:SelectArea";
            }
            //コントローラを操作座標が1Area以外の場合
            else
            {
                // selectAreaNoCheck receives _selectArea by reference and may change it for the
                // new layout before its value goes into the SelectArea tag.
                selectAreaNoCheck(_areaMode, ref _selectArea);
                _singleAreaMode = false;
                for (int i = 0; i < MAX_AREA; i++)
                {
                    // Each area block comes from imageInfoToString with its index, so the same
                    // _areaInfo array feeds both branches.
                    sendString += imageInfoToString(i, _areaInfo);
                }
                sendString += "AreaMode:";
                sendString += ((int)_areaMode).ToString();
                sendString += ":AreaMode";
                sendString += "SelectArea:";
                sendString += _selectArea.ToString();
                sendString += ":SelectArea";
            }
            // The resize runs before the stop and image-info messages are sent.
            liveMainFormIP_resize();
            // Stopping all areas and setting the new image info happen while m_MutexMessage is
            // held. Other code that waits on the same mutex therefore cannot send anything between
            // the two messages.
            WaitMutex(m_MutexMessage);
            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
            allIP_SendMessageString(WMP_IMAGE_INFO_SET, sendString);
            ReleaseMutex(m_MutexMessage);
            // Playback areas are stopped again, given the play time and restarted. The current
            // play state is passed as the restart message's parameter.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                String sendPlayTimeString = "";

                //エリアの再生を止める
                allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

                //再生、コマ送り系の処理であった場合再生タイムを。
                if (_playTime != null)
                {
                    // The time string has nine comma-separated fields: the GMT year, month, day,
                    // hour, minute, second and millisecond, then the time zone, then 1 or 0 for
                    // summertime.
                    sendPlayTimeString = _playTime.Gmt.Year.ToString();
                    sendPlayTimeString += ",";
                    sendPlayTimeString += _playTime.Gmt.Month.ToString();
                    sendPlayTimeString += ",";
                    sendPlayTimeString += _playTime.Gmt.Day.ToString();
                    sendPlayTimeString += ",";
                    sendPlayTimeString += _playTime.Gmt.Hour.ToString();
                    sendPlayTimeString += ",";
                    sendPlayTimeString += _playTime.Gmt.Minute.ToString();
                    sendPlayTimeString += ",";
                    sendPlayTimeString += _playTime.Gmt.Second.ToString();
                    sendPlayTimeString += ",";
                    sendPlayTimeString += _playTime.Gmt.Millisecond.ToString();
                    sendPlayTimeString += ",";
                    sendPlayTimeString += _playTime.TimeZone.ToString();
                    sendPlayTimeString += ",";
                    if (_playTime.Summertime == true)
                    {
                        sendPlayTimeString += "1";
                    }
                    else
                    {
                        sendPlayTimeString += "0";
                    }
                }
                else
                {
                    // When no play time is known, eight commas send nine empty fields, keeping the
                    // same field count.
                    sendPlayTimeString = ",,,,,,,,";
                }
                allIP_SendMessageString(WMP_MAIN_P_SET_PLAYTIME, sendPlayTimeString);
                // The restart follows the play time so that the areas start again with the time
                // already set.
                allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)_playState, IntPtr.Zero);
            }
            // Popups are sent to the back and brought forward again around the refresh. This keeps
            // them in front within the operation screen, the same step the face-track handler
            // takes.
            popupMsgSendToBack();
            // The refresh carries _procNumber as its message parameter.
            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
            popupMsgBringToFront();
            // The image area control is told about the new mode only after every process has its
            // new layout.
            imageArea_AreaModeChange(_areaMode);
            // The timeline reload covers the period from one day before TLControl.DisplayDate to
            // one second short of two days after it, three days less one second in all.
            StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

            // On the full path DisposeDataMode is lowered only here, after every message has been
            // sent.
            _cu950ControllerEventManager.DisposeDataMode = false;
            Cursor = WF.Cursors.Default;
        }

        /// <summary>
        /// CUコントローラのフォーカスボタン又はトラックボタンが押下された時に実行されるイベントハンドラ
        /// オートフォーカス実行処理に付いてはこちらのイベントから実行される。
        /// 面拡大ﾐｰﾗｰ表示している場合はmcp側はﾐｰﾗｰ表示しているｴﾘｱを通知する。
        /// それ以外ｴﾘｱが選択されていた場合はｴﾘｱの番号を通知する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_AutoFocusOrAutoTrack(object sender, Cu950KeyEventArgs e)
        {
            #region 面拡大のとき何もしない
            // Any value other than -1 from JudgeLiveIPCroppingMode ends the handler before it logs
            // or sends anything, as the region title states for cropping.
            if (JudgeLiveIPCroppingMode() != -1)
            {
                return;
            }
            #endregion
            APLog.Print("MainForm", APLog.LogLevel.INFO, "CuController_AutoFocusOrAutoTrack()");
            try
            {
                // JudgmentFlag is lowered while the message goes out. The finally block raises it
                // again even when sending throws.
                _cu950ControllerEventManager.JudgmentFlag = false;      //ﾏﾙﾁﾏｲｸ操作があった場合に呼ばれるのでOFFにする。
                Cursor = WF.Cursors.WaitCursor;
                String sendMessage;
                // The message has the form "mode,area": the integer of _areaMode, then the
                // selected area, or 0 in one-area mode. For example, with area 4 selected in a
                // multi-area layout, the mode number is followed by ",4".
                sendMessage = ((int)_areaMode).ToString();
                sendMessage += ",";
                if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    sendMessage += "0";
                }
                else
                {
                    sendMessage += _selectArea.ToString();
                }
                allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_TRACKORFOCUS, sendMessage);
            }
            catch
            {
                // The rethrow keeps the original exception, and the finally block still restores
                // the cursor and the flag.
                throw;
            }
            finally
            {
                Cursor = WF.Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// CU950の二つ以上のタイマー制御を止める
        /// </summary>
        private void StopControlTimer()
        {
            // Clears the controller event manager's state and ends controller pan-tilt. It then
            // runs the zoom, focus and luminosity mouse-up handlers with null arguments, as if
            // those buttons had been released, and stops pan-tilt last. Those handlers must accept
            // a null sender and null args.
            _cu950ControllerEventManager.Clear();
            ControllerPanTiltEnd();
            picZoom_MouseUp(null, null);
            picFocus_MouseUp(null, null);
            picLuminosity_MouseUp(null, null);
            StopPanTilt();
        }

        public static bool FormCheck()
        {
            // Returns true only when the active form is exactly MainForm, MapForm or
            // FullScreenForm. Because the type compare is exact, a subclass does not count.
            // Form.ActiveForm is null when no form of this application is active, and that case
            // returns false.
            Form activeForm = Form.ActiveForm;
            if (activeForm != null)
            {
                if (activeForm.GetType() == typeof(MainForm) ||
                    activeForm.GetType() == typeof(MapForm) ||
                    activeForm.GetType() == typeof(FullScreenForm))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// SearchFormがアクティブになっていたら、trueを返す。
        /// SearchFormが表示されているときのコントロール判定用
        /// </summary>
        /// <returns></returns>
        public static bool SearchFormCheck()
        {
            // Applies the same rule as FormCheck, but to SearchForm alone.
            Form activeForm = Form.ActiveForm;
            if (activeForm != null)
            {
                if (activeForm.GetType() == typeof(SearchForm))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region プロパティ

        public ImageAreaUC.PlayStateType GetPlayStateTypeObject
        {
            // Read-only access to the play state that both controller handlers check.
            get { return _playState; }
        }

        public bool IsPosSearchMonitorDisplay
        {
            get
            {
                // Read-only access to _isPOSSearchMonitorDisplay; nothing here sets it.
                return _isPOSSearchMonitorDisplay;
            }
        }

        #endregion

        #region 顔トラック処理
        public void FaceTrackEventHandler(object sender, FaceTrackEventArgs e)
        {
            // Environment.TickCount in the start and end lines lets the log show the handling time
            // in milliseconds.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "FaceTrackEventHandler start:" + Environment.TickCount);
            // The form and the controller's main flag are enabled again, and the form takes focus
            // before the results are shown.
            this.Enabled = true;
            _cu950ControllerEventManager.IsMainEnable = true;
            this.Focus();
            //顔トラックキーを押したときにポップアップ（ステータス・アラーム）は最背面にして
            //操作画面の中でポップアップが最前面になるようにする。
            //そうすることで、顔トラック実行時に指定位置での再生中にポップアップが消えて見える問題を回避する
            popupMsgSendToBack();
            // Both popup calls run even when e is null.
            popupMsgBringToFront();

            #region 顔検出結果格納処理

            // With null args only the focus, popup and log steps run.
            if (e != null)
            {
                // The six collections are parallel: index i in each refers to the same kept face,
                // with its image, score and box.
                Collection<byte[]> bytesImageList = new Collection<byte[]>();
                Collection<float> scoreList = new Collection<float>();
                Collection<int> faceList_x = new Collection<int>();
                Collection<int> faceList_y = new Collection<int>();
                Collection<int> faceList_w = new Collection<int>();
                Collection<int> faceList_h = new Collection<int>();

                float _score = 0.0f;

                foreach (DetectResult_asm detectResult in e.DetectResult)
                {
                    _score = detectResult.GetDetectScore();

                    // In thumbnail mode (menu 0), faces scoring below _faceImageThreshold are
                    // dropped, while in every search mode all detections are kept. For example, a
                    // threshold of 0.5 with scores 0.7 and 0.3 keeps one face for the thumbnail
                    // list and both faces for a search.
                    if (!((e.ParticularPersonMenuSelect == 0) && (_score < _faceImageThreshold)))
                    {
                        bytesImageList.Add(detectResult.BytesImage);
                        scoreList.Add(_score);
                        faceList_x.Add(detectResult.FacePos_x);
                        faceList_y.Add(detectResult.FacePos_y);
                        faceList_w.Add(detectResult.FacePos_w);
                        faceList_h.Add(detectResult.FacePos_h);
                    }
                }
                #endregion

                #region 顔検出処理

                // Menu 0 shows the thumbnail list; any other number starts a person search.
                if (e.ParticularPersonMenuSelect == 0)  //サムネイル一覧操作をする
                {
                    // An open viewer is closed and released first, so at most one is open. When no
                    // face is kept, none is shown afterwards.
                    if (m_frmTlw != null)
                    {
                        //ビューワを閉じる
                        m_frmTlw.Close();
                        m_frmTlw = null;
                    }

                    if (bytesImageList.Count > 0)
                    {
                        //ビューワを表示する
                        m_frmTlw = new ThumbnailListWindow(bytesImageList, scoreList, faceList_x, faceList_y, faceList_w, faceList_h, _searchMode);

                        //デリゲートを登録
                        m_frmTlw.UCRegistFaceImageCall = new UCRegistFaceImageCallDelegate(UCRegistFaceImageCall);
                        // Both callbacks are set before Show, so the viewer can use them from the
                        // moment it appears.
                        m_frmTlw.UCSetFaceImageCall = new UCSetFaceImageCallDelegate(UCSetFaceImageCall);

                        // The viewer is centred on its owner window.
                        m_frmTlw.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                        // Show is modeless. The Topmost true-then-false pair that follows raises
                        // the WPF window above the WinForms screen without pinning it there.
                        m_frmTlw.Show();

                        //WFに戻す場合最前面にして最背面に戻す。
                        ((System.Windows.Window)(m_frmTlw)).Topmost = true;
                        ((System.Windows.Window)(m_frmTlw)).Topmost = false;

                        // _searchMode becomes 1 only after the viewer has been built, so the
                        // viewer receives the value left over from earlier.
                        _searchMode = 1;
                    }
                }
                else //指定人物検索処理する
                {
                    // The menu number maps to a search mode: 1 gives 5, 2 gives 6, 3 gives 7, 4
                    // gives 2, 5 gives 3, and any other value gives 1.
                    switch (e.ParticularPersonMenuSelect)
                    {
                        case 3:
                            _searchMode = 7;
                            break;
                        case 4:
                            _searchMode = 2;
                            break;
                        case 5:
                            _searchMode = 3;
                            break;
                        case 1:
                            _searchMode = 5;
                            break;
                        case 2:
                            _searchMode = 6;
                            break;
                        default:
                            _searchMode = 1;
                            break;
                    }

                    // The first kept image becomes the search image, so at least one detection is
                    // needed; bytesImageList[0] throws on an empty collection. All detections are
                    // kept in this branch, so this is the same detection as e.DetectResult[0],
                    // which supplies the face box.
                    BitmapImage ChoiceBitmapImage = new BitmapImage();
                    MemoryStream ChoiceBitmapStream = new MemoryStream(bytesImageList[0]);

                    ChoiceBitmapImage.BeginInit();
                    ChoiceBitmapImage.StreamSource = ChoiceBitmapStream;
                    ChoiceBitmapImage.EndInit();
                    // When the image allows it, freezing makes the bitmap read-only and usable
                    // from other threads.
                    if (ChoiceBitmapImage.CanFreeze == true)
                    {
                        ChoiceBitmapImage.Freeze();
                    }

                    CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch.KnowWhoData knowWhodata;

                    // The face box goes to KnowWhoData as four strings in x, y, w, h order.
                    int val_x = (e.DetectResult[0].FacePos_x);

                    knowWhodata = new CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch.KnowWhoData(

                        val_x.ToString(),
                        e.DetectResult[0].FacePos_y.ToString(),
                        e.DetectResult[0].FacePos_w.ToString(),
                        e.DetectResult[0].FacePos_h.ToString()
                        );

                    // knowWho_Click receives the original menu number, not the mapped _searchMode,
                    // together with the frozen image and the box.
                    knowWho_Click(ChoiceBitmapImage, e.ParticularPersonMenuSelect, knowWhodata);
                }
            }
            // The end line is written on every path, including null args.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "FaceTrackEventHandler end:" + Environment.TickCount);
            #endregion
        }
        #endregion
    }
}
