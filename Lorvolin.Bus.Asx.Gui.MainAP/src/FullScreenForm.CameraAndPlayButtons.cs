/*
 * Handles the full-screen form's camera-control and playback buttons, for both mouse events on
 * picture controls and keys from the Cu950 remote controller. Every camera handler acts only while
 * iaPlayState is Live. It builds a comma-separated payload from the area mode's integer, the
 * target area (0 in Single mode, otherwise SelectAreaNo) and sometimes a third value, passes it to
 * allIP_SendMessageString under a MainCommandId, and then writes an operation-log entry. Around
 * each send, the shared controller event manager's JudgmentFlag is cleared and a wait cursor
 * shown, and a finally block restores both. The playback handlers move iaPlayState and
 * _fullScreenMode between live and play, choosing HDD commands or camera SD-card control messages
 * by the selected equipment type.
 */
using System;
using System.Windows.Forms;
using Cu950Controller = Lorvolin.Bus.Asx.FW.ControllerLib.Cu950.Cu950Controller;
using Cu950KeyEventArgs = Lorvolin.Bus.Asx.FW.ControllerLib.Cu950.Cu950KeyEventArgs;
using ConstantManager = Lorvolin.Bus.Asx.FW.Common.ConstantManager;
using LicenceKeyManage = Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using PermissionController = Lorvolin.Bus.Asx.FW.Account.PermissionController;
using CommandStatus = Lorvolin.Bus.Asx.FW.Common.CommandStatus;
using ICameraInfo = Lorvolin.Bus.Asx.Logic.AsDB.ICameraInfo;
using CameraModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel;
using ScreenSelectModeType = Lorvolin.Bus.Asx.Logic.Equipments.Common.CroppingComponent.CroppingType;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 全画面画面
    /// </summary>
    public partial class FullScreenForm : FullScreenFormBase
    {
        #region リモコン関係
        /// <summary>
        /// リモコン-画面明るいキー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picNightModeOffForController(object sender, Cu950KeyEventArgs e)
        {
            // The whole body runs inside try/finally, so the cursor returns to default and
            // JudgmentFlag returns to true on every path. This happens even when the guards below
            // skip the send, and even if JudgmentFlag was false before the call.
            try
            {
                // A null event argument ends the handler without sending anything; the other
                // remote handlers in this region do not test e.
                if (e != null)
                {
                    if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                    {
                        // The night-mode-off key is honoured only when the VideoTecMode constant
                        // equals 1; any other value, including 0, leaves the handler without
                        // sending a command or writing a log entry.
                        if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                        {
                            // JudgmentFlag on the shared controller event manager is cleared
                            // before the command is built and sent, and restored in finally. The
                            // other handlers in this file bracket their sends with the same
                            // pairing.
                            _cu950ControllerEventManager.JudgmentFlag = false;
                            this.Cursor = Cursors.WaitCursor;
                            string nStandard = "";
                            // The payload starts with the numeric value of iaAreaMode, formatted
                            // with "d", followed by a comma.
                            nStandard = ((int)iaAreaMode).ToString("d") + ",";
                            // Single mode always sends 0 as the area field, whatever SelectAreaNo
                            // holds; other modes send SelectAreaNo. Example: a split mode whose
                            // enum value is 4, with area 3 selected, gives "4,3" at this point.
                            if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                            {
                                nStandard += "0";
                            }
                            else
                            {
                                nStandard += SelectAreaNo.ToString("d");
                            }
                            nStandard += ",";
                            // The third field is the fixed value 89, so the finished string reads,
                            // for example, "4,3,89". It is sent under the
                            // WMP_MAIN_P_CAM_PRESET_SAVE command id.
                            nStandard += "89";
                            this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_PRESET_SAVE, nStandard);
                            // Camera-control handlers pass isAbleToken false to the log writer;
                            // the playback handlers further down pass true.
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_NIGHTMODE_OFF",
                                isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                        }
                    }
                }
            }
            catch
            {
                // The bare rethrow lets any exception from the send or the log reach the caller
                // unchanged, after finally has restored the cursor and JudgmentFlag.
                throw;
            }
            finally
            {
                // These resets run even when e was null, the form was not live or VideoTecMode was
                // not 1.
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// リモコン-AUX1 押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picCloseAux1OffForController(object sender, Cu950KeyEventArgs e)
        {
            // Unlike the night-mode key, this handler has no null check on e and no VideoTecMode
            // gate; only the Live state decides whether anything is sent.
            try
            {
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    nStandard += ",";
                    // AUX number 1 becomes the third field, so the close command carries, for
                    // example, "4,3,1".
                    nStandard += 1.ToString("d");
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUX_CLOSE, nStandard);//CommandID.CMD_CONTROL_AUX_OFF
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_CLOSE",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                }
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

        /// <summary>
        /// リモコン-AUX2 押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picOpenAux2OnForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                // Same shape as the AUX1 handler, but with AUX number 2 and the open command id.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    nStandard += ",";
                    // AUX number 2 is sent with WMP_MAIN_P_CAM_AUX_OPEN, for example "4,3,2".
                    nStandard += 2.ToString("d");
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUX_OPEN, nStandard);//CommandID.CMD_CONTROL_AUX_ON
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_OPEN",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                }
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

        /// <summary>
        /// リモコン-AUX2 押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picCloseAux2OffForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                // Live is the only gate here as well, with no VideoTecMode check.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    nStandard += ",";
                    // The payload matches the AUX2-open one, for example "4,3,2"; only the command
                    // id, WMP_MAIN_P_CAM_AUX_CLOSE, tells the two apart.
                    nStandard += 2.ToString("d");
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUX_CLOSE, nStandard);//CommandID.CMD_CONTROL_AUX_OFF
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_CLOSE",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                }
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

        /// <summary>
        /// リモコン-AUX4 押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picCloseAux4OffForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    // Like the night-mode key, AUX4 close requires VideoTecMode to equal 1.
                    // picWiperOnForController also calls this handler when the selected camera has
                    // no wiper support.
                    if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        string nStandard = "";
                        nStandard = ((int)iaAreaMode).ToString("d") + ",";
                        if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                        {
                            nStandard += "0";
                        }
                        else
                        {
                            nStandard += SelectAreaNo.ToString("d");
                        }
                        nStandard += ",";
                        // AUX number 4 becomes the third field, for example "4,3,4".
                        nStandard += 4.ToString("d");
                        this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUX_CLOSE, nStandard);//CommandID.CMD_CONTROL_AUX_OFF
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX4_CLOSE",
                            isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                    }
                }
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

        /// <summary>
        /// リモコン-ワイパーオン
        /// </summary>
        public void picWiperOnForController(object sender, Cu950KeyEventArgs e)
        {
            // Outside Live nothing happens. This method has no outer try/finally, so JudgmentFlag
            // and the cursor are changed only on the wiper path below.
            if (iaPlayState == ImageAreaUC.PlayStateType.Live)
            {
                CommandInfo cmdinfo;
                // The camera-information command is fetched through the permission controller. If
                // cmdinfo comes back null or its status is not SUCCEED, bWiperEnable stays false
                // and control moves to the VideoTecMode fallback.
                PermissionController.Instance.QueryCommand(CommandType.CAMERAINFO, null, out cmdinfo);

                CameraModel cam;
                bool bWiperEnable = false;
                // A cameraID of 0 in the selected area's image info also skips the lookup. The
                // selected area is found by indexing iaAreaImageData with SelectAreaNo.
                if (cmdinfo != null && iaAreaImageData[this.SelectAreaNo].imageInfo.cameraID != 0 && cmdinfo.CommandStatus == CommandStatus.SUCCEED)
                {
                    ICameraInfo comInfo = (ICameraInfo)cmdinfo.Command;
                    comInfo.GetCameraInfo(iaAreaImageData[this.SelectAreaNo].imageInfo.cameraID, out cam);
                    // Wiper support depends on the equipment type. A Camera qualifies only if its
                    // PanTiltType equals TILT_MOVE_TYPE. An IPCamera qualifies when
                    // CheckWiperFunction reports a wiper for its catalog name and version. Any
                    // other type leaves bWiperEnable false.
                    if (iaAreaImageData[this.SelectAreaNo].imageInfo.equipmentType == EquipmentType.Camera)
                    {
                        if (cam.PanTiltType == (int)CameraPanTiltType.TILT_MOVE_TYPE)
                        {
                            bWiperEnable = true;
                        }
                    }
                    else if (iaAreaImageData[this.SelectAreaNo].imageInfo.equipmentType == EquipmentType.IPCamera)
                    {
                        bWiperEnable = CapabilityInfoCommon.CheckWiperFunction(cam.DispCatalogName, cam.VersionNo);//1:あれば、0:なし
                    }
                }

                if (bWiperEnable)
                {
                    try
                    {
                        string nStandard = "";
                        int nWiper = (int)MainCommandId.WMP_MAIN_P_WIPER_ON;

                        nStandard = ((int)iaAreaMode).ToString("d") + ",";
                        if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                        {
                            nStandard += "0";
                        }
                        else
                        {
                            nStandard += SelectAreaNo.ToString("d");
                        }
                        // The flag and cursor are set once the mode and area fields are built. The
                        // inner finally restores them.
                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;

                        // The switch copies _cboWiper values 0 to 3 into wiperType unchanged; any
                        // other value hits default and leaves wiperType at 0. Example: _cboWiper 2
                        // gives the payload "4,3,2" and the log key OPE_LOG_CAM_CLICK_WIPER_ON3,
                        // while _cboWiper 7 gives "4,3,0" and WIPER_ON1.
                        int wiperType = 0;
                        switch (_cboWiper)
                        {
                            case 0:
                                wiperType = 0;
                                break;
                            case 1:
                                wiperType = 1;
                                break;
                            case 2:
                                wiperType = 2;
                                break;
                            case 3:
                                wiperType = 3;
                                break;
                            default:
                                break;
                        }

                        nStandard += ",";
                        nStandard += wiperType.ToString("d");

                        this.allIP_SendMessageString(nWiper, nStandard);
                        // The log key suffix is wiperType plus one, so wiper types 0 to 3 log as
                        // WIPER_ON1 to WIPER_ON4.
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_ON" + (wiperType + 1).ToString("d"),
                            isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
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
                else if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    picCloseAux4OffForController(sender, e);
                }
            }
        }

        /// <summary>
        /// リモコン-ワイパーオフ
        /// </summary>
        public void picWiperOffForController(object sender, Cu950KeyEventArgs e)
        {
            if (iaPlayState == ImageAreaUC.PlayStateType.Live)
            {
                CommandInfo cmdinfo;
                // Wiper-off repeats the capability check from wiper-on, so the same camera
                // conditions gate both keys.
                PermissionController.Instance.QueryCommand(CommandType.CAMERAINFO, null, out cmdinfo);

                CameraModel cam;
                bool bWiperEnable = false;
                if (cmdinfo != null && iaAreaImageData[this.SelectAreaNo].imageInfo.cameraID != 0 && cmdinfo.CommandStatus == CommandStatus.SUCCEED)
                {
                    ICameraInfo comInfo = (ICameraInfo)cmdinfo.Command;
                    comInfo.GetCameraInfo(iaAreaImageData[this.SelectAreaNo].imageInfo.cameraID, out cam);
                    if (iaAreaImageData[this.SelectAreaNo].imageInfo.equipmentType == EquipmentType.Camera)
                    {
                        if (cam.PanTiltType == (int)CameraPanTiltType.TILT_MOVE_TYPE)
                        {
                            bWiperEnable = true;
                        }
                    }
                    else if (iaAreaImageData[this.SelectAreaNo].imageInfo.equipmentType == EquipmentType.IPCamera)
                    {
                        bWiperEnable = CapabilityInfoCommon.CheckWiperFunction(cam.DispCatalogName, cam.VersionNo);//1:あれば、0:なし
                    }
                }

                // There is no VideoTecMode fallback here: when the camera lacks wiper support, the
                // key is ignored.
                if (bWiperEnable)
                {
                    try
                    {
                        string nStandard = "";
                        int nWiper = (int)MainCommandId.WMP_MAIN_P_WIPER_OFF;
                        nStandard = ((int)iaAreaMode).ToString("d") + ",";
                        if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                        {
                            nStandard += "0";
                        }
                        else
                        {
                            nStandard += SelectAreaNo.ToString("d");
                        }
                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        // The wiper-off payload has only the mode and area fields, for example
                        // "4,3", with no wiper type.
                        this.allIP_SendMessageString(nWiper, nStandard);
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_OFF",
                            isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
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
        }
        #endregion

        #region 画像調整

        /// <summary>
        /// 明るい
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picUpLuminosity_MouseDown(object sender, MouseEventArgs e)
        {
            // Brightness-up reacts to mouse-down. picLuminosity_MouseUp sends
            // WMP_MAIN_P_CAM_LUMI_END when the button is released.
            try
            {
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    // This payload has just the mode and area fields. The up direction is sent as
                    // WMP_MAIN_MENU_IMAGE_UP, while the down handler uses
                    // WMP_MAIN_P_CAM_LUMI_DOWN.
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_MENU_IMAGE_UP, nStandard);//CommandID.CMD_CONTROL_LIGHT_UP
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_LIGHT",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                }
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

        /// <summary>
        /// 暗い
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picDownLuminosity_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Same two-field payload and Live gate as brightness-up; picLuminosity_MouseUp
                // later sends the matching end command.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_LUMI_DOWN, nStandard); //CommandID.CMD_CONTROL_LIGHT_DOWN
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_DARK",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                }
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
        #endregion

        #region フォーカス

        /// <summary>
        /// 近い
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picNearFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // While MainForm reports a live IP cropping mode other than NONE, focus near returns
            // early, before the try block. The reason is written to APLog at INFOFUNCTION level,
            // and JudgmentFlag and the cursor are left untouched.
            if (MainForm.MainFormInstance.JudgeLiveIPCroppingMode() != (int)ScreenSelectModeType.NONE)
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.INFOFUNCTION
                                          , "picNearFocus_MouseDown() " + "クロッピング中の為処理終了");
                return;
            }

            try
            {
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    // The near-focus start command is paired with WMP_MAIN_P_CAM_FOCUS_STOP, which
                    // picFocus_MouseUp sends when the button is released.
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_FOCUS_NEAR_START, nStandard);//CommandID.CMD_CONTROL_ZOOM_NEAR
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_NEAR",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                }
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

        /// <summary>
        /// 見遠し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picFarFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // Same cropping guard as focus near: while cropping is active nothing is sent, and
            // only the info log line is written.
            if (MainForm.MainFormInstance.JudgeLiveIPCroppingMode() != (int)ScreenSelectModeType.NONE)
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.INFOFUNCTION
                                          , "picFarFocus_MouseDown() " + "クロッピング中の為処理終了");
                return;
            }

            try
            {
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    // Far focus uses the start id WMP_MAIN_P_CAM_FOCUS_FAR_START and logs under
                    // OPE_LOG_CAM_CLICK_FOCUS_LONG.
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_FOCUS_FAR_START, nStandard);//CommandID.CMD_CONTROL_ZOOM_FAR
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_LONG",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                }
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

        /// <summary>
        /// 露出　（ボタン上げ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picLuminosity_MouseUp(object sender, MouseEventArgs e)
        {
            // This is the release handler for both brightness directions. It has no cropping guard
            // and writes no operation log, so the end command is sent whenever the form is live.
            try
            {
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_LUMI_END, nStandard);    //CommandID.CMD_CONTROL_LIGHT_STOP
                }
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

        /// <summary>
        /// フォーカス　（ボタン上げ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picFocus_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // This is the release handler for both focus directions. Like the luminosity
                // release, it skips the cropping guard and the operation log and sends only the
                // two-field payload with FOCUS_STOP.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_FOCUS_STOP, nStandard);//CommandID.CMD_CONTROL_ZOOM_STOP
                }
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
        #endregion
        #region 自動

        /// <summary>
        /// 自動追尾
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picStartAuto_MouseClick(object sender, MouseEventArgs e)
        {
            // While cropping is active, starting an automatic mode is refused and logged, before
            // any flag or cursor change.
            if (MainForm.MainFormInstance.JudgeLiveIPCroppingMode() != (int)ScreenSelectModeType.NONE)
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.INFOFUNCTION
                                          , "picStartAuto_MouseClick() " + "クロッピング中の為処理終了");
                return;
            }

            // A null e is accepted alongside a left click, so the handler can be invoked directly
            // from code without mouse arguments. Right and middle clicks are ignored.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        string nStandard = "";
                        nStandard = ((int)iaAreaMode).ToString("d") + ",";
                        if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                        {
                            nStandard += "0";
                        }
                        else
                        {
                            nStandard += SelectAreaNo.ToString("d");
                        }
                        // _cboAuto picks the command. 0 sends AUTO_TRACK, 1 AUTO_START, 2
                        // PRESET_SEQUENCE, 3 AUTO_SORT, and 4 to 7 send AUTO_PATROL through
                        // AUTO_PATROL4, each with its own log key. Any other value matches no
                        // case, so nothing is sent or logged, though the flag and cursor still
                        // toggle.
                        switch (_cboAuto)
                        {
                            case 0:
                                this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUTO_TRACK, nStandard);//CommandID.CMD_CONTROL_STAUTO_TRACK
                                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE",
                                    isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                                break;
                            case 1:
                                this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUTO_START, nStandard);//CommandID.CMD_CONTROL_AUTO_PAN
                                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PAN",
                                    isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                                break;
                            case 2:
                                this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_PRESET_SEQUENCE, nStandard);//CommandID.CMD_CONTROL_AUTO_SEQUENCE
                                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_SEQUENCE",
                                    isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                                break;
                            case 3:
                                this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUTO_SORT, nStandard);//CommandID.CMD_CONTROL_AUTO_SHUFFLE
                                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_SORT",
                                    isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                                break;
                            case 4:
                                this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUTO_PATROL, nStandard);//CommandID.CMD_CONTROL_AUTO_TOUR1
                                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL1",
                                    isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                                break;
                            case 5:
                                this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUTO_PATROL2, nStandard);//CommandID.CMD_CONTROL_AUTO_TOUR2
                                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL2",
                                    isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                                break;
                            case 6:
                                this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUTO_PATROL3, nStandard);//CommandID.CMD_CONTROL_AUTO_TOUR3
                                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL3",
                                    isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                                break;
                            case 7:
                                this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUTO_PATROL4, nStandard);//CommandID.CMD_CONTROL_AUTO_TOUR4
                                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL4",
                                    isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                                break;
                        }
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
        }

        /// <summary>
        /// 自動追尾終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picEndAuto_MouseClick(object sender, MouseEventArgs e)
        {
            // The same cropping guard applies to ending an automatic mode.
            if (MainForm.MainFormInstance.JudgeLiveIPCroppingMode() != (int)ScreenSelectModeType.NONE)
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.INFOFUNCTION
                                          , "picEndAuto_MouseClick() " + "クロッピング中の為処理終了");
                return;
            }

            try
            {
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    // A single AUTO_END command is sent whichever automatic mode was started, with
                    // the usual two-field payload.
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_AUTO_END, nStandard);//CommandID.CMD_CONTROL_AUTO_END
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_END_AUTO",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                }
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

        /// <summary>
        /// 自動フォーカス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picAutoFocus_MouseClick(object sender, MouseEventArgs e)
        {
            // Autofocus is also refused while cropping is active.
            if (MainForm.MainFormInstance.JudgeLiveIPCroppingMode() != (int)ScreenSelectModeType.NONE)
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.INFOFUNCTION
                                          , "picAutoFocus_MouseClick() " + "クロッピング中の為処理終了");
                return;
            }

            try
            {

                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    string nStandard = "";
                    nStandard = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.Single)
                    {
                        nStandard += "0";
                    }
                    else
                    {
                        nStandard += SelectAreaNo.ToString("d");
                    }
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_CAM_FOCUS_AUTO_START, nStandard);//CommandID.CMD_CONTROL_AUTO_FOCUS
                    // The wait cursor is set only after the autofocus command has been sent, so it
                    // covers just the log write before finally clears it.
                    this.Cursor = Cursors.WaitCursor;
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: false);
                }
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
        #endregion

        #region 再生

        /// <summary>
        /// 再生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picPlay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // DisposeDataMode is raised for the whole switch to playback and lowered again in
                // finally, alongside JudgmentFlag.
                _cu950ControllerEventManager.DisposeDataMode = true;
                StopControlTimer();

                // With the Enhancement licence option, enhancement is enabled for the current area
                // mode; the pause handler passes false instead.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhancement))
                {
                    ChangeEnhancementEnable(true, iaAreaMode);
                }

                // ライブを停止し、再描画
                if (StopElseImageArea != null)
                {
                    // StopElseImageArea is an optional delegate; it is invoked only when something
                    // has been assigned to it.
                    StopElseImageArea();
                }

                // In the 25, 36, 49 and 64 split modes the images are switched off first. The form
                // then drops back to SixteenMode and resizes, and the image list is resent under
                // the message mutex before playback begins.
                if (iaAreaMode == ImageAreaUC.AreaModeType.TwentyFiveMode ||
                    iaAreaMode == ImageAreaUC.AreaModeType.ThirtySixMode ||
                    iaAreaMode == ImageAreaUC.AreaModeType.FortyNineMode ||
                    iaAreaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                {
                    //全体を非表示にして１６画面再描画後、停止

                    allIP_SendMessage((int)MainCommandId.WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                    //画面を１６分割に戻す
                    iaAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                    // PrevAreaMode is set to the new SixteenMode value as well, and the resize
                    // runs after both assignments so the layout follows the new mode.
                    PrevAreaMode = iaAreaMode;
                    liveMainFormIP_resize();

                    //選択エリアの調査
                    int tmpselectArea = selectAreaNoCheck(iaAreaMode, SelectAreaNo);
                    // selectAreaNoCheck checks the current selection against the 16-split layout.
                    // A negative result resets the selection to area 0; otherwise the checked
                    // value replaces SelectAreaNo.
                    if (tmpselectArea < 0)
                    {
                        SelectAreaNo = 0;
                    }
                    else
                    {
                        SelectAreaNo = tmpselectArea;
                    }

                    // 情報取得
                    string secondPicture = "";
                    // Image info for every position below SIXTY_FOUR_SCREEN is concatenated, not
                    // only the sixteen now shown. The string ends with the tagged fields, for
                    // example "AreaMode:n:AreaModeSelectArea:3:SelectArea".
                    for (int i = 0; i < MainAPConstManager.SIXTY_FOUR_SCREEN; i++)
                    {
                        secondPicture += imageInfoToString(i, iaAreaImageData);
                    }
                    secondPicture += "AreaMode:"
                                     + ((int)iaAreaMode).ToString("d")
                                     + ":AreaMode";

                    secondPicture += "SelectArea:"
                                         + SelectAreaNo.ToString("d")
                                         + ":SelectArea";

                    // m_MutexMessage is acquired with a timeout argument of -1. It is held while
                    // the stop-all message and the normal-start message are sent, and released
                    // after both.
                    WaitMutex(m_MutexMessage, -1);

                    allIP_SendMessage((int)MainCommandId.WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);     //停止

                    // メッセージ送信
                    allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_NORMAL_START_IMAGE, secondPicture);

                    ReleaseMutex(m_MutexMessage);
                }
                // These lines run for every area mode, after the split-mode handling above.
                _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                // The SD-card path is taken only when the state is PlaySD and the equipment at
                // iaSelectPositon is an IPCamera; every other case uses HDD playback. The
                // equipment is looked up by iaSelectPositon here, not SelectAreaNo.
                if (!(iaPlayState == ImageAreaUC.PlayStateType.PlaySD && iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentType == EquipmentType.IPCamera))
                {
                    // Only Live is changed to Play; any other state is left as it is. The HDD
                    // start, area-image-on and _fullScreenMode Play steps run either way.
                    if(iaPlayState == ImageAreaUC.PlayStateType.Live)
                    {
                        iaPlayState = ImageAreaUC.PlayStateType.Play;
                    }
                    //HDD再生通知
                    allIP_SendMessage((int)MainCommandId.WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_START_PLAY, IntPtr.Zero);  //(int)Command.CMD_PLAY_START
                    //エリア画像再開
                    allIP_SendMessage((int)MainCommandId.WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                    // _fullScreenMode is set to Play only on the HDD path; the SD path leaves both
                    // it and iaPlayState unchanged.
                    _fullScreenMode = FullScreenModeType.Play;
                }
                else
                {
                    // SD再生開始
                    this.allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                                  EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(iaSelectPositon,
                                                  EdgeCommonManager.CameraSDPalyModeType.PLAY, -1, -1, null));
                }
                // The play log entry is written after either path.
                this.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY",
                    isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: true);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.DisposeDataMode = false;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// 再生停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Stop does nothing while already Live, but finally still resets DisposeDataMode,
                // JudgmentFlag and the cursor.
                if (iaPlayState != ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.DisposeDataMode = true;
                    StopControlTimer();

                    // As in play, the Enhancement option re-enables enhancement. The fisheye
                    // playback crop list is then deleted before the stop command goes out.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhancement))
                    {
                        ChangeEnhancementEnable(true, iaAreaMode);
                    }

                    // 再生クロップリストの削除処理
                    allIP_SendMessage((int)MainCommandId.WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST, 0, IntPtr.Zero);

                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // This is the same SD-versus-HDD test as play, using the equipment at
                    // iaSelectPositon.
                    if (!(iaPlayState == ImageAreaUC.PlayStateType.PlaySD &&
                        iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentType == EquipmentType.IPCamera))
                    {
                        allIP_SendMessage((int)MainCommandId.WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_STOP_PLAY, IntPtr.Zero);  //(int)Command.CMD_PLAY_STOP
                    }
                    else
                    {
                        // SD再生停止
                        allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                               EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(iaSelectPositon,
                                                                                          EdgeCommonManager.CameraSDPalyModeType.STOP, -1, -1, null));
                    }
                    // Both branches end here, so iaPlayState and _fullScreenMode return to Live
                    // after an SD stop as well as an HDD stop.
                    iaPlayState = ImageAreaUC.PlayStateType.Live;
                    _fullScreenMode = FullScreenModeType.Live;
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY_STOP",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.DisposeDataMode = false;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// 再生一時停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picTemporaryStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Pause acts only outside Live. Unlike play and stop, it neither touches
                // DisposeDataMode nor stops the control timer.
                if (iaPlayState != ImageAreaUC.PlayStateType.Live)
                {
                    // Enhancement is disabled while paused; play and stop pass true here.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhancement))
                    {
                        ChangeEnhancementEnable(false, iaAreaMode);
                    }
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // The same test picks HDD pause or SD TEMPORARYSTOP. iaPlayState and
                    // _fullScreenMode keep their values, so a later stop still sees a non-Live
                    // state.
                    if (!(iaPlayState == ImageAreaUC.PlayStateType.PlaySD && 
                        iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentType == EquipmentType.IPCamera))
                    {
                        allIP_SendMessage((int)MainCommandId.WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_PAUSE, IntPtr.Zero);  //(int)Command.CMD_TMP_STOP
                    }
                    else
                    {
                        // SD再生一時停止
                        allIP_SendMessageString((int)MainCommandId.WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                               EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(iaSelectPositon,
                                                                                          EdgeCommonManager.CameraSDPalyModeType.TEMPORARYSTOP, -1, -1, null));
                    }
                    // The pause log key is OPE_LOG_REP_CLICK_CONTROL, and like the other playback
                    // entries it is written with isAbleToken true.
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL",
                        isAbleFromLogic: true, isAbleFromMAP: true, isAbleToken: true);
                }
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
        #endregion
    }
}
