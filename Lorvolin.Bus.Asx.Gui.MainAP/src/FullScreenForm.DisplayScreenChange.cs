/*
 * Handles CU950 controller keys on the full-screen form: it changes the pane layout, asks for
 * camera auto focus or auto tracking, and stops continuous controller actions. A layout change
 * first stops the timers and turns cropping off. It then picks the next area mode from the key,
 * the current mode and OperationMaxScreenNumber, resets the group IDs, and builds one text block
 * that describes every area, the mode and the selected area. That block goes to all image panes
 * while m_MutexMessage is held. Afterwards the play time is resent if playing, the panes are
 * refreshed and the change is logged.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using Pa=Lorvolin.Bus.Asx;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class FullScreenForm : FullScreenFormBase
    {
        /// <summary>
        /// Runs when the controller sends a layout key. CU950_1, F4, F9, CU950_4 and NUM can choose
        /// a new iaAreaMode. Any other code leaves the mode as it is but still runs the whole
        /// redraw sequence below. If the chosen mode equals the current one, DisposeDataMode is
        /// reset and the method returns early. By then the timers have already been stopped and any
        /// cropping turned off, but no panes have been rebuilt and nothing has been logged.
        /// </summary>
        public void CuController_DisplayScreenChange( object sender, Cu950KeyEventArgs e )
        {
            // The catch only rethrows, and the finally restores only the cursor. If an exception
            // escapes, DisposeDataMode therefore keeps the true value set below.
            try
            {
                // The wait cursor stays until the finally block, which also runs on every early
                // return.
                this.Cursor = Cursors.WaitCursor;

                // Stays null unless a branch below picks a new layout, and null skips the
                // operation log at the end. For example, F9 with OperationMaxScreenNumber below 9
                // leaves it null.
                String LogMassegs = null;

                //インスタンス変数に保持しておく
                if ( this.iaPlayState == ImageAreaUC.PlayStateType.PlaySD )
                {
                    // In PlaySD state the key is ignored before any state is touched.
                    // DisposeDataMode is never set, and the controller timers keep running.
                    this.Cursor = Cursors.Default;
                    return;
                }

                //ダブルクリック 連打防止
                _cu950ControllerEventManager.DisposeDataMode = true;

                //コントローラのカメラ足、ワイパー、AT/AF制御を止める
                StopControlTimer();

                //再生中だったらプレイタイムを取得しておく
                if ( this.iaPlayState != ImageAreaUC.PlayStateType.Stop )
                {
                    // Sent while playback is still running, before the stop and rebuild below. The
                    // play time resent near the end is read from iaPlaytime.
                    allIP_SendMessage( WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero );
                }

                // Set by JudgeAndGetCroppingType. A false return, or a value of -1, skips the
                // whole cropping reset.
                int cropType;
                // The same instance is used both to read the camera's cropping type and to write
                // the row back below.
                CroppingResolution resInfo = new CroppingResolution();
                // The camera is taken from the pane at index iaSelectPositon, not from
                // SelectAreaNo, which the one-pane data below uses.
                if ( resInfo.JudgeAndGetCroppingType( this.iaAreaImageData[ this.iaSelectPositon ].imageInfo.cameraID, out cropType ) )
                {
                    if ( cropType != -1 )
                    {
                        //クロッピングOFFのメッセージを送る
                        MainForm.MainFormInstance.CroppingMode = Pa.Logic.Equipments.Common.CroppingComponent.CroppingType.NotCropping;
                        // CroppingMode is set to NotCropping before the broadcast, so every pane
                        // receives that enum's integer as a decimal string.
                        this.allIP_SendMessageString( WMP_MAIN_P_CROPPING_AREA, ( (int)MainForm.MainFormInstance.CroppingMode ).ToString() );

                        // クロッピング情報をDBからクリア
                        if ( e.Code != Cu950Function.CU950_1 )
                        {
                            // The stored cropping type is cleared for every key except the
                            // one-screen key CU950_1. For that key the cropping message is still
                            // sent, but the database row is left alone.
                            CroppingResolutionModel croppingResolution = new CroppingResolutionModel();
                            // The row is keyed by the same camera ID that was just checked.
                            croppingResolution.CameraID = this.iaAreaImageData[ this.iaSelectPositon ].imageInfo.cameraID;
                            // Stores the value that JudgeAndGetCroppingType returned through
                            // cropType.
                            croppingResolution.CroppingType = cropType;
                            resInfo.SetCroppingType( croppingResolution );
                        }
                    }
                }

                //画面切替処理
                switch ( e.Code )
                {
                    // 1画面←16画面
                    case Cu950Function.CU950_1:
                        // Already in one-pane mode, so there is nothing to redraw.
                        if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                        {
                            // Every early return in this switch follows this pattern.
                            // DisposeDataMode is cleared here by hand because the finally block
                            // does not clear it.
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        // The log key names the layout reached. It is written only after the panes
                        // have been rebuilt.
                        LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                        //インスタンス変数に保持しておく
                        this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;

                        break;

                    // 4画面
                    case Cu950Function.F4:
                        // For maxima of 4, 6, 7, 9, 10 or 13, F4 has a single four-pane target,
                        // FourAMode.
                        if ( SettingData.Instance.OperationMaxScreenNumber == 4 ||
                            SettingData.Instance.OperationMaxScreenNumber == 6 ||
                            SettingData.Instance.OperationMaxScreenNumber == 9 ||
                            SettingData.Instance.OperationMaxScreenNumber == 7 ||
                            SettingData.Instance.OperationMaxScreenNumber == 10 ||
                            SettingData.Instance.OperationMaxScreenNumber == 13
                            )
                        {
                            if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourAMode )
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }

                            // In this branch the log key is plain 4; the cycling branch below logs
                            // 4A to 4D.
                            LogMassegs = "OPE_LOG_DISP_SCREEN_4";

                            //インスタンス変数に保持しておく
                            this.iaAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                        }
                        else if ( SettingData.Instance.OperationMaxScreenNumber == 16 ||
                            SettingData.Instance.OperationMaxScreenNumber == 25 ||
                            SettingData.Instance.OperationMaxScreenNumber == SIXTY_FOUR_SCREEN ||     // #4411 work 2014/08/18 4画面拡張での誤変更
                            SettingData.Instance.OperationMaxScreenNumber == 49 ||                 // # 4063 #1.13.2012 REQ-20
                            SettingData.Instance.OperationMaxScreenNumber == THRTYSIX_SCREEN )
                        {
                            // For 16, 25, 49, THRTYSIX_SCREEN and SIXTY_FOUR_SCREEN, F4 steps
                            // through the four views A, B, C, D and back to A. From any non-four
                            // mode it starts at A. Example: three F4 presses from SixteenMode give
                            // FourA, FourB, FourC. A maximum in neither list, such as 1 or 3,
                            // keeps the mode and leaves LogMassegs null.
                            switch ( this.iaAreaMode )
                            {
                                case ImageAreaUC.AreaModeType.FourAMode:
                                    // Inside this case the current mode is FourAMode, so this step
                                    // always ends in FourBMode.
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourBMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_4B";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourBMode;

                                    break;
                                case ImageAreaUC.AreaModeType.FourBMode:
                                    // Inside this case the current mode is FourBMode, so this step
                                    // always ends in FourCMode.
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourCMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_4C";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourCMode;

                                    break;
                                case ImageAreaUC.AreaModeType.FourCMode:
                                    // Inside this case the current mode is FourCMode, so this step
                                    // always ends in FourDMode.
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourDMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_4D";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourDMode;
                                    break;
                                case ImageAreaUC.AreaModeType.FourDMode:
                                    // FourDMode closes the cycle and the next press returns to
                                    // FourAMode.
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourAMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_4A";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                    break;
                                default:
                                    // One, nine, sixteen and any other non-four mode enter the
                                    // cycle at FourAMode.
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourAMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_4A";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourAMode;

                                    break;

                            }
                        }

                        break;

                    case Cu950Function.F9:
                        // F9 jumps straight to NineMode when the maximum is 9 or more. Below that
                        // the mode stays and nothing is logged.
                        if ( SettingData.Instance.OperationMaxScreenNumber >= 9 )
                        {
                            if ( this.iaAreaMode == ImageAreaUC.AreaModeType.NineMode )
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }

                            LogMassegs = "OPE_LOG_DISP_SCREEN_9";

                            //インスタンス変数に保持しておく
                            this.iaAreaMode = ImageAreaUC.AreaModeType.NineMode;
                        }

                        break;

                    // CU950_4 is the 16-pane key. It follows the same rule as F9, with a threshold
                    // of 16.
                    case Cu950Function.CU950_4:
                        if ( SettingData.Instance.OperationMaxScreenNumber >= 16 )
                        {
                            if ( this.iaAreaMode == ImageAreaUC.AreaModeType.SixteenMode )
                            {
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                return;
                            }

                            LogMassegs = "OPE_LOG_DISP_SCREEN_16";

                            //インスタンス変数に保持しておく
                            this.iaAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        }

                        break;

                    // NUM moves one layout forward from the current mode and wraps to OneMode once
                    // the configured maximum is reached. Trace with maximum 16: One, 3A, 3B, 4A,
                    // 4B, 4C, 4D, 6B, 7, 9, 10, 13, 16, then One. With maximum 9: One, 3A, 3B, 4A,
                    // 6B, 7, 9, then One.
                    case Cu950Function.NUM:
                        switch ( this.iaAreaMode )
                        {
                            case ImageAreaUC.AreaModeType.OneMode:
                                // With a maximum of 1, NUM cannot leave one-pane mode. The inner
                                // check is then true, and the method returns early.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 1 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.ThreeAMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    // Any maximum other than 1 starts the cycle at the three-pane
                                    // layout.
                                    LogMassegs = "OPE_LOG_DISP_SCREEN_3A";
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.ThreeAMode:
                                if ( this.iaAreaMode == ImageAreaUC.AreaModeType.ThreeBMode )
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }

                                // ThreeAMode always advances to ThreeBMode, whatever the maximum.
                                LogMassegs = "OPE_LOG_DISP_SCREEN_3B";
                                this.iaAreaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                                break;

                            case ImageAreaUC.AreaModeType.ThreeBMode:
                                // A maximum of 3 wraps back to one pane; any other maximum moves
                                // on to FourAMode.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 3 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourAMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    // The log key follows the F4 rule: plain 4 for the small
                                    // maxima, 4A where the four-pane views cycle.
                                    if ( SettingData.Instance.OperationMaxScreenNumber == 4 ||
                                        SettingData.Instance.OperationMaxScreenNumber == 6 ||
                                        SettingData.Instance.OperationMaxScreenNumber == 9 ||
                                        SettingData.Instance.OperationMaxScreenNumber == 7 ||
                                        SettingData.Instance.OperationMaxScreenNumber == 10 ||
                                        SettingData.Instance.OperationMaxScreenNumber == 13 )
                                    {
                                        LogMassegs = "OPE_LOG_DISP_SCREEN_4";
                                    }
                                    else
                                    {
                                        LogMassegs = "OPE_LOG_DISP_SCREEN_4A";
                                    }

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.FourAMode:
                                // From FourAMode the next step depends on the maximum. A maximum
                                // of 4 wraps to one pane, and 6, 7, 9, 10 or 13 go to SixBMode.
                                // Sixteen or more go through quadrant views B, C and D first. Any
                                // other maximum matches no branch and keeps FourAMode with no log.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 4 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber == 6 ||
                                    SettingData.Instance.OperationMaxScreenNumber == 7 ||
                                    SettingData.Instance.OperationMaxScreenNumber == 9 ||
                                    SettingData.Instance.OperationMaxScreenNumber == 10 ||
                                    SettingData.Instance.OperationMaxScreenNumber == 13
                                    )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.SixBMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    // SixBMode is the layout logged as 6. The small maxima reach
                                    // it directly and skip views B to D.
                                    LogMassegs = "OPE_LOG_DISP_SCREEN_6";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.SixBMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber >= 16 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourBMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_4B";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FourBMode;
                                }

                                break;
                            // FourBMode always advances to FourCMode.
                            case ImageAreaUC.AreaModeType.FourBMode:
                                if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourCMode )
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }

                                LogMassegs = "OPE_LOG_DISP_SCREEN_4C";

                                //インスタンス変数に保持しておく
                                this.iaAreaMode = ImageAreaUC.AreaModeType.FourCMode;

                                break;
                            // FourCMode always advances to FourDMode.
                            case ImageAreaUC.AreaModeType.FourCMode:
                                if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FourDMode )
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }
                                LogMassegs = "OPE_LOG_DISP_SCREEN_4D";
                                //インスタンス変数に保持しておく
                                this.iaAreaMode = ImageAreaUC.AreaModeType.FourDMode;
                                break;
                            // After the last quadrant view NUM continues at SixBMode, the same
                            // layout the small maxima reach from FourAMode.
                            case ImageAreaUC.AreaModeType.FourDMode:
                                if ( this.iaAreaMode == ImageAreaUC.AreaModeType.SixBMode )
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }

                                LogMassegs = "OPE_LOG_DISP_SCREEN_6";

                                //インスタンス変数に保持しておく
                                this.iaAreaMode = ImageAreaUC.AreaModeType.SixBMode;
                                break;
                            // From here each case follows one rule. If the maximum equals the
                            // current pane count, the mode wraps to OneMode; otherwise it moves to
                            // the next larger layout if the maximum allows it. Example with
                            // maximum 10: SixB goes to Seven, Seven to Nine, Nine to Ten, and Ten
                            // back to One.
                            case ImageAreaUC.AreaModeType.SixBMode:
                                if ( SettingData.Instance.OperationMaxScreenNumber == 6 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber >= 7 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.SevenMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_7";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.SevenMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.SevenMode:
                                // A maximum of 7 wraps here. A maximum of 8 matches neither branch
                                // and would keep SevenMode.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 7 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber >= 9 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.NineMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_9";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.NineMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.NineMode:
                                // A maximum of 9 wraps here; 10 or more goes on to TenMode.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 9 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber >= 10 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.TenMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_10";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.TenMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.TenMode:
                                // A maximum of 10 wraps here; 13 or more goes on to ThirteenMode.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 10 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber >= 13 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.ThirteenMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_13";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.ThirteenMode:
                                // A maximum of 13 wraps here; 16 or more goes on to SixteenMode.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 13 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber >= 16 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.SixteenMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_16";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.SixteenMode:
                                // When the play state is anything but Stop, the sixteen-pane view
                                // wraps to one pane even if the maximum is 25 or more. NUM
                                // therefore reaches the larger layouts only while playback is
                                // stopped.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 16 || this.iaPlayState != ImageAreaUC.PlayStateType.Stop )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber >= 25 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.TwentyFiveMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    // Reached only in Stop state with a maximum of at least 25,
                                    // because playback takes the branch above.
                                    LogMassegs = "OPE_LOG_DISP_SCREEN_25";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.TwentyFiveMode:
                                // A maximum of 25 wraps here; THRTYSIX_SCREEN or more goes on to
                                // ThirtySixMode.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 25 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber >= THRTYSIX_SCREEN )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.ThirtySixMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_36";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.ThirtySixMode:// 拡張対応 1.13.2012 #4063
                                // A maximum equal to THRTYSIX_SCREEN wraps here; 49 or more goes
                                // on to FortyNineMode.
                                if ( SettingData.Instance.OperationMaxScreenNumber == THRTYSIX_SCREEN )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber >= 49 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.FortyNineMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_49";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.FortyNineMode;
                                }

                                break;
                            case ImageAreaUC.AreaModeType.FortyNineMode:            // 拡張対応 1.13.2012 #4063
                                // A maximum of 49 wraps here. Only a maximum exactly equal to
                                // SIXTY_FOUR_SCREEN leads on; any other keeps FortyNineMode.
                                if ( SettingData.Instance.OperationMaxScreenNumber == 49 )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                                }
                                else if ( SettingData.Instance.OperationMaxScreenNumber == SIXTY_FOUR_SCREEN )
                                {
                                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.SixtyFourMode )
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                        return;
                                    }

                                    LogMassegs = "OPE_LOG_DISP_SCREEN_64";

                                    //インスタンス変数に保持しておく
                                    this.iaAreaMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                                }

                                break;
                            // SixtyFourMode is the last layout in the cycle and always wraps to
                            // one pane.
                            case ImageAreaUC.AreaModeType.SixtyFourMode:            // 拡張対応 1.13.2012 #4063
                                if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }

                                LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                //インスタンス変数に保持しておく
                                this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;

                                break;
                            default:
                                // A mode without its own case goes to one pane, unless it is
                                // already OneMode.
                                if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                    return;
                                }

                                LogMassegs = "OPE_LOG_DISP_SCREEN_1";

                                //インスタンス変数に保持しておく
                                this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;

                                break;
                        }

                        break;
                    // Other key codes fall through to the redraw with the mode unchanged and no
                    // log.
                    default:
                        break;
                }

                //インスタンス変数に保持しておく
                this.PrevAreaMode = this.iaAreaMode;

                /** 拡張音声切り出し機能追加 **/
                this.allIP_SendMessageString( WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0" );

                //クロッピング処理追加2013/6/24
                this.allIP_SendMessageString( WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0" );

                //残像機能用
                this._lastGroupID = 0;

                // 全予備エリアの画像も停止
                this.allIP_SendMessage( WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero );

                // Called after every area's image has been switched off and before the new area
                // data is built.
                this.liveMainFormIP_resize();

                //コントロールにデータを送る--------------
                String stringData = "";

                // In one-pane data only Area00 carries values. Its position and size come from
                // slot 0, but its camera and image fields come from SelectAreaNo, so the selected
                // camera fills the single pane in both live and playback.
                if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                {
                    // Recorded so that the next switch to a multi-pane mode runs the selected-area
                    // check a second time.
                    this._singleAreaMode = true;

                    //画面データを作る。
                    //再生中の選択カメラ位置は常に0をセット
                    for ( Int32 loopAreaNo = 0; loopAreaNo < SIXTY_FOUR_SCREEN; loopAreaNo++ ) // 拡張対応 1.13.2012 #4063
                    {
                        // Each area block has the form AreaNNST:fields:AreaNNED, with NN padded to
                        // two digits by the d2 format. Slot 0 gives
                        // Area00ST:width,height,x,y,equipment,camera,target,type,alarm:Area00ED.
                        if ( loopAreaNo == 0 )
                        {
                            // ライブ・プレイバック共に選択区画0で表示
                            stringData += "Area" + loopAreaNo.ToString( "d2" ) + "ST:";
                            stringData += this.iaAreaImageData[ 0 ].width.ToString( "d" ) + ",";
                            stringData += this.iaAreaImageData[ 0 ].height.ToString( "d" ) + ",";
                            stringData += this.iaAreaImageData[ 0 ].locationX.ToString( "d" ) + ",";
                            stringData += this.iaAreaImageData[ 0 ].locationY.ToString( "d" ) + ",";
                            // Equipment, camera, target, type and alarm all come from the
                            // SelectAreaNo entry, not entry 0.
                            stringData += this.iaAreaImageData[ this.SelectAreaNo ].imageInfo.equipmentID.ToString( "d" ) + ",";
                            stringData += this.iaAreaImageData[ this.SelectAreaNo ].imageInfo.cameraID.ToString( "d" ) + ",";
                            stringData += ( (int)this.iaAreaImageData[ this.SelectAreaNo ].imageInfo.getTarget ).ToString( "d" ) + ",";
                            stringData += this.iaAreaImageData[ this.SelectAreaNo ].imageInfo.type + ",";
                            stringData += this.iaAreaImageData[ this.SelectAreaNo ].imageInfo.additionImageInfo.alarmMessage;
                            stringData += ":" + "Area" + loopAreaNo.ToString( "d2" ) + "ED";
                        }
                        else
                        {
                            stringData += "Area" + loopAreaNo.ToString( "d2" ) + "ST:";
                            // Unused slots send seven zeros and two empty fields, the same
                            // nine-field shape as slot 0. Slot 5, for example, gives
                            // Area05ST:0,0,0,0,0,0,0,,:Area05ED.
                            stringData += "0,0,0,0,0,0,0,,";
                            stringData += ":" + "Area" + loopAreaNo.ToString( "d2" ) + "ED";
                        }
                    }

                    //全体のモードデータ
                    stringData += "AreaMode:";
                    // The mode goes out as its enum integer inside AreaMode:N:AreaMode. In
                    // one-pane mode the selected area is always sent as 0.
                    stringData += ( (int)this.iaAreaMode ).ToString( "d" );
                    stringData += ":AreaMode";

                    //全体の選択位置データ
                    stringData += "SelectArea:0:SelectArea";                // 拡張対応 1.13.2012 #4063
                }
                else
                {
                    //4画面以上の場合で１画面モードの場合は選択区画番号を確認する。
                    //選択区画番号がなかったら規定のところに飛ばす。
                    Int32 selectArea = this.selectAreaNoCheck( this.iaAreaMode, this.SelectAreaNo );
                    // A negative result from selectAreaNoCheck falls back to a default for each
                    // mode: 2 for FourB, 16 for FourC, 18 for FourD and 0 for every other mode.
                    if ( selectArea < 0 )
                    {
                        switch ( iaAreaMode )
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
                        // A non-negative result replaces SelectAreaNo directly.
                        this.SelectAreaNo = selectArea;
                    }

                    // Coming from one-pane mode, the check runs a second time on the SelectAreaNo
                    // just settled, with the same fallback values.
                    if ( this._singleAreaMode )
                    {
                        selectArea = this.selectAreaNoCheck( this.iaAreaMode, this.SelectAreaNo );
                        if ( selectArea < 0 )
                        {
                            switch ( iaAreaMode )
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
                            this.SelectAreaNo = selectArea;
                        }
                    }

                    // Cleared after both checks, so later multi-pane to multi-pane switches run
                    // the check only once.
                    this._singleAreaMode = false;

                    //画面データを作る。
                    for ( Int32 loopAreaNo = 0; loopAreaNo < SIXTY_FOUR_SCREEN; loopAreaNo++ )  // 拡張対応 1.13.2012 #4063
                    {
                        // imageInfoToString builds the block for each slot from iaAreaImageData,
                        // for every slot up to SIXTY_FOUR_SCREEN.
                        stringData += this.imageInfoToString( loopAreaNo, iaAreaImageData );
                    }

                    //全体のモードデータ
                    stringData += "AreaMode:";
                    stringData += ( (int)this.iaAreaMode ).ToString( "d" );
                    stringData += ":AreaMode";

                    //全体の選択位置データ 
                    stringData += "SelectArea:";
                    // SelectArea carries the area number settled above, not the one in use before
                    // the switch.
                    stringData += this.SelectAreaNo.ToString( "d" );
                    stringData += ":SelectArea";
                }

                // 排他制御
                WaitMutex( FullScreenForm.m_MutexMessage, -1 );

                //制御部リセット
                this.allIP_SendMessage( WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero );

                //コントロール初期化
                this.allIP_SendMessageString( WMP_IMAGE_INFO_SET, stringData );

                // 排他制御
                ReleaseMutex( FullScreenForm.m_MutexMessage );

                //再生中だったらコントロールにプレイタイムを送る
                if ( this.iaPlayState != ImageAreaUC.PlayStateType.Stop )
                {
                    // During playback a play-time string follows, with nine comma-separated
                    // fields: year, month, day, hour, minute, second, millisecond, time zone and
                    // summertime flag.
                    String stringData2 = "";

                    //プライムタイム停止をコントロールに送る
                    this.allIP_SendMessage( WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero );

                    // Without a stored play time the fields are sent empty.
                    if ( this.iaPlaytime != null )
                    {
                        // Each component of the Gmt value is written in plain decimal with no zero
                        // padding.
                        stringData2 = this.iaPlaytime.Gmt.Year.ToString( "d" );
                        stringData2 += ",";
                        stringData2 += this.iaPlaytime.Gmt.Month.ToString( "d" );
                        stringData2 += ",";
                        stringData2 += this.iaPlaytime.Gmt.Day.ToString( "d" );
                        stringData2 += ",";
                        stringData2 += this.iaPlaytime.Gmt.Hour.ToString( "d" );
                        stringData2 += ",";
                        stringData2 += this.iaPlaytime.Gmt.Minute.ToString( "d" );
                        stringData2 += ",";
                        stringData2 += this.iaPlaytime.Gmt.Second.ToString( "d" );
                        stringData2 += ",";
                        stringData2 += this.iaPlaytime.Gmt.Millisecond.ToString( "d" );
                        stringData2 += ",";
                        // TimeZone is written with its default ToString formatting.
                        stringData2 += this.iaPlaytime.TimeZone.ToString();
                        stringData2 += ",";
                        // Summertime is sent as 1 or 0.
                        if ( this.iaPlaytime.Summertime )
                        {
                            stringData2 += "1";
                        }
                        else
                        {
                            stringData2 += "0";
                        }
                    }
                    else
                    {
                        // Eight commas keep the count at nine empty fields, matching the filled
                        // form.
                        stringData2 = ",,,,,,,,";
                    }

                    //プレイタイム表示開始メッセージ送信
                    this.allIP_SendMessageString( WMP_MAIN_P_SET_PLAYTIME, stringData2 );

                    //再生再開をコントロールに送る
                    this.allIP_SendMessage( WM_FULL_P_RESTART_ALL_AREA, (int)this.iaPlayState, IntPtr.Zero );
                }

                // The popup is sent behind before the refresh message and brought to the front
                // after it, so it stays on top of the redrawn panes.
                this.popupMsgSendToBack();

                //全面画像表示メッセージ送信
                this.allIP_SendMessage( WM_MAIN_P_AREA_REFLESH, this.iaProcNumber, IntPtr.Zero );

                //ポップアップメッセージ前面表示
                this.popupMsgBringToFront();

                // Logged only when a branch above picked a new layout.
                if ( LogMassegs != null )
                {
                    this.OperationLogWriterLap( LogMassegs, false, false, false );
                }

                // 単画面拡張機能ありだったら、単画面ボタンの有効・無効を変更
                if ( ConstantManager.OptionList.Contains( LicenceKeyManage.OptionFunction.Enhancement ) )
                {
                    // The single-screen enhancement control is enabled only in OneMode.
                    // ChangeEnhancementEnable receives the current mode in both cases, and the
                    // whole step runs only when the Enhancement licence option is present.
                    if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                    {
                        ChangeEnhancementEnable( true, iaAreaMode );
                    }
                    else
                    {
                        ChangeEnhancementEnable( false, iaAreaMode );
                    }
                }


                // Normal completion releases the repeat-press guard set at the start.
                _cu950ControllerEventManager.DisposeDataMode = false;
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Sends the current mode and selected area to the panes as a request for auto tracking or
        /// auto focus. Nothing happens while JudgeLiveIPCroppingMode returns anything other than
        /// -1. JudgmentFlag is false while the request is built and sent.
        /// </summary>
        public void CuController_AutoFocusOrAutoTrack( object sender, Cu950KeyEventArgs e )
        {
            // クロッピング処理中は処理を行わない
            if ( MainForm.MainFormInstance.JudgeLiveIPCroppingMode() != -1 )
            {
                // This return comes before the try block, so JudgmentFlag and the cursor are left
                // untouched.
                APLog.Print( "FullScreenForm", APLog.LogLevel.Info, "CuController_AutoFocusOrAutoTrack() クロッピング中の為処理終了" );
                return;
            }

            APLog.Print( "FullScreenForm", APLog.LogLevel.Info, "CuController_AutoFocusOrAutoTrack()" );

            try
            {
                // Restored to true in the finally block, even if sending throws.
                _cu950ControllerEventManager.JudgmentFlag = false;

                this.Cursor = Cursors.WaitCursor;

                String sendMassege;

                //現在の画面モードを送る
                sendMassege = ( (int)this.iaAreaMode ).ToString( "d" );
                sendMassege += ",";

                // In one-pane mode the area is always 0, as in the SelectArea data built for that
                // mode. FourB with SelectAreaNo 16 would send its mode integer followed by ,16.
                if ( this.iaAreaMode == ImageAreaUC.AreaModeType.OneMode )
                {
                    sendMassege += "0";
                }
                else
                {
                    // Multi-pane modes send SelectAreaNo in decimal.
                    sendMassege += this.SelectAreaNo.ToString( "d" );
                }

                this.allIP_SendMessageString( WMP_MAIN_P_CAM_AUTO_TRACKORFOCUS, sendMassege );

            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on every exit from the try, including a rethrown exception.
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
        /// <summary>
        /// Stops every continuous controller action before a layout change. It calls Clear on the
        /// event manager, ends pan/tilt, and calls the focus and luminosity mouse-up handlers as if
        /// those buttons had been released.
        /// </summary>
        public override void StopControlTimer()
        {
            _cu950ControllerEventManager.Clear();
            //コントローラのカメラ足、ワイパー、AT/AF制御を止める
            this.ControllerPanTiltEnd();

            // Both handlers are called here with null sender and null event args, so they have to
            // keep accepting null.
            picFocus_MouseUp( null, null );
            picLuminosity_MouseUp( null, null );
        }

        /// <summary>
        /// FullScreenFormで発生した画面切替時の操作ログを出力する
        /// </summary>
        /// <param name="logMasseg">操作ログ</param>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="cameraID">カメラID</param>
        private void OperationLogWriterLap( string logMasseg, int equipmentID, int cameraID )
        {
            // A fixed form-name key. The caller's equipment and camera IDs pass through unchanged.
            string formName = "OPE_LOG_FORMNAME_FULLSCREEN";

            OperationLogWriter.Write( logMasseg, equipmentID, cameraID, formName );
        }
    }
}
