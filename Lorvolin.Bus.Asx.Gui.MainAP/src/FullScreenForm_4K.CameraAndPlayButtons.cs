/*
 * Sends camera-control and playback commands from the full-screen form's buttons and CU950
 * controller keys. The camera handlers build a comma-separated payload that starts with the area
 * mode and the pane, pass it to allIP_SendMessageString, and then write an operation log entry
 * through OperationLogWriterLap. Each handler sets _cu950ControllerEventManager.JudgmentFlag to
 * false and shows a wait cursor while it works, and its finally block puts both back, so the flag
 * is true on return. The play, stop and pause handlers drive either recorder playback or SD-card
 * playback. Play and stop also mark DisposeDataMode and stop the control timer first.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 表示モード(全画面表示)画面を表すクラスです。
    /// </summary>
    public partial class FullScreenForm_4K
    {
        /// <summary>
        /// ナイトモードOFFコントローライベント取得
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">CU950イベント情報</param>
        public void picNightModeOffForController(object sender, Cu950KeyEventArgs e)
        {
            // The catch rethrows the exception unchanged, so this try exists only for its finally
            // block. That block runs on every exit, including the path where the condition below
            // fails.
            try
            {
                // Besides live mode, this handler requires VideoTecMode to equal 1 and a non-null
                // event. The other auxiliary handlers check live mode only.
                if (e != null && iaPlayState == ImageAreaUC.PlayStateType.Live && ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
            {
            // マルチ接続対応
            _cu950ControllerEventManager.JudgmentFlag = false;
                    // The wait cursor appears only after the flag is cleared, and both stay set
                    // until the finally block runs.
                    this.Cursor = Cursors.WaitCursor;
                    // The payload is built by plain string concatenation, and its parts are
                    // separated by commas with no escaping.
                    string sMessage;
                    // The message has the form "areaMode,pane,value". The pane is 0 in single
                    // mode, otherwise the selected pane number. For example, area mode 2 with pane
                    // 5 and night-mode-off gives "2,5,89".
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";
                // A single-pane layout has just one pane, so the pane field is fixed at 0 and
                // SelectAreaNo is ignored.
                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                {
                    sMessage += "0";
                }
                else
                {
                    // In a multi-pane layout, the payload carries the number of the currently
                    // selected pane. This is the only place the selection enters the payload.
                    sMessage += this.SelectAreaNo.ToString();
                }
                    sMessage += ",";
                    sMessage += "89";
                    // Night mode off is sent as a preset-save message with the fixed value 89.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_SAVE, sMessage);
        
                // 操作ログ取得
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_NIGHTMODE_OFF", true, true, false);
             }
            }
            catch
            {
                // Rethrowing with a bare throw keeps the original stack trace. Cleanup is left
                // entirely to the finally block.
                throw;
            }
            finally
            {
                // This block runs even when the live or VideoTecMode check failed and the flag was
                // never cleared, so JudgmentFlag always ends as true.
                this.Cursor = Cursors.Default;
            // マルチ接続対応
            _cu950ControllerEventManager.JudgmentFlag = true;
        }
        }

        /// <summary>
        /// 補助接点1手動ポジションOFFコントローライベント取得

        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">iControllerから送信されるイベント情報</param>
        public void picCloseAux1OffForController(object sender, Cu950KeyEventArgs e)
        {
            // The body matches the night-mode handler, except that it ignores e and does not read
            // VideoTecMode.
            try
            {
                // Outside live mode nothing is sent or logged, but the finally block still resets
                // the cursor and sets JudgmentFlag to true.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
            {
            // マルチ接続対応
            _cu950ControllerEventManager.JudgmentFlag = false;
                // The cursor is changed only after the flag is cleared, inside the live branch.
                this.Cursor = Cursors.WaitCursor;
                string sMessage;
                // The first field is the integer value of the current area mode, followed by a
                // comma.
                sMessage = ((int)this.iaAreaMode).ToString() + ",";

                // A single-pane layout always sends pane 0, whichever pane is recorded as
                // selected.
                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                {
                    sMessage += "0";
                }
                else
                {
                    sMessage += this.SelectAreaNo.ToString();
                }
                sMessage += ",";
                // The auxiliary contact number comes from the CameraAuxPositionType value, not
                // from a literal.
                sMessage += ((int)CameraAuxPositionType.Aux1).ToString();


                    // Close for contact 1 and close for contact 2 share the same AUX_CLOSE
                    // message. Only the last payload field tells them apart.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_CLOSE, sMessage);

                // 操作ログ取得
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_CLOSE", true, true, false);
            }
            }
            catch
            {
                // The exception passes on to the caller after the finally block has reset the
                // state.
                throw;
            }
            finally
            {
                // The cursor and flag are restored whether or not anything was sent.
                this.Cursor = Cursors.Default;
            // マルチ接続対応
            _cu950ControllerEventManager.JudgmentFlag = true;
        }
        }

        /// <summary>
        /// 補助接点2手動ポジションONコントローライベント取得

        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">iControllerから送信されるイベント情報</param>
        public void picOpenAux2OnForController(object sender, Cu950KeyEventArgs e)
        {
            // This is the only handler here that sends the AUX_OPEN message. Apart from that, it
            // follows the same pattern as the close handlers.
            try
            {
                // Outside live mode the command is skipped entirely, but the cleanup in the
                // finally block still runs.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
            {
            // マルチ接続対応
            _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                string sMessage;
                // The prefix is built the same way as in every other camera handler: the area
                // mode, then the pane.
                sMessage = ((int)this.iaAreaMode).ToString() + ",";

                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                {
                    sMessage += "0";
                }
                else
                {
                    sMessage += this.SelectAreaNo.ToString();
                }
                sMessage += ",";
                // The close handler for contact 2 sends the same value. Open and close are
                // therefore told apart by the message type, not by the payload.
                sMessage += ((int)CameraAuxPositionType.Aux2).ToString();


                    // This is the open message, paired with the AUX_CLOSE message that
                    // picCloseAux2OffForController sends for the same contact.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_OPEN, sMessage);

                // 操作ログ取得
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_OPEN", true, true, false);
            }
            }
            catch
            {
                // The rethrow happens after the finally block has restored the cursor and flag.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            // マルチ接続対応
            _cu950ControllerEventManager.JudgmentFlag = true;
        }
        }

        /// <summary>
        /// 補助接点2手動ポジションOFFコントローライベント取得

        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">iControllerから送信されるイベント情報</param>
        public void picCloseAux2OffForController(object sender, Cu950KeyEventArgs e)
        {
            // This is identical to the open handler for contact 2 except for the message type and
            // the log key.
            try
            {
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
            {
            // マルチ接続対応
            _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                string sMessage;
                // The area mode is written as its integer value.
                sMessage = ((int)this.iaAreaMode).ToString() + ",";

                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                {
                    sMessage += "0";
                }
                else
                {
                    sMessage += this.SelectAreaNo.ToString();
                }
                sMessage += ",";
                // For example, pane 2 in a multi-pane layout gives "<mode>,2," followed by the
                // Aux2 value.
                sMessage += ((int)CameraAuxPositionType.Aux2).ToString();


                    // This is the same close message that contacts 1 and 4 use.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_CLOSE, sMessage);

                // 操作ログ取得
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_CLOSE", true, true, false);
            }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Cleanup runs even when the live check fails.
                this.Cursor = Cursors.Default;
            // マルチ接続対応
            _cu950ControllerEventManager.JudgmentFlag = true;
        }
        }

        /// <summary>
        /// 補助接点4手動ポジションOFFコントローライベント取得

        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">iControllerから送信されるイベント情報</param>
        public void picCloseAux4OffForController(object sender, Cu950KeyEventArgs e)
        {
            // This handler is reached both from its own controller key and as the fallback of
            // picWiperOnForController.
            try
            {
                // Auxiliary contact 4 also requires VideoTecMode equal to 1, and its number is
                // written as the literal 4.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live && ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
            {
            // マルチ接続対応

            _cu950ControllerEventManager.JudgmentFlag = false;
                // The flag and cursor are toggled here, so the wiper ON fallback does not need to
                // set them before calling this method.
                this.Cursor = Cursors.WaitCursor;
                string sMessage;
                // The prefix has the usual form, area mode and then pane.
                sMessage = ((int)this.iaAreaMode).ToString() + ",";

                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                {
                    sMessage += "0";
                }
                else
                {
                    sMessage += this.SelectAreaNo.ToString();
                }
                sMessage += ",";
                // For example, pane 3 in a multi-pane layout gives "<mode>,3,4".
                sMessage += "4";

                    // Contacts 1, 2 and 4 all share this close message.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_CLOSE, sMessage);

                // 操作ログ取得
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX4_CLOSE", true, true, false);
            }
            }
            catch
            {
                throw;
            }
            finally
            {
                // This restores the state even when the call came from the wiper fallback and the
                // condition failed.
                this.Cursor = Cursors.Default;
            // マルチ接続対応

            _cu950ControllerEventManager.JudgmentFlag = true;

        }
        }


        /// <summary>
        /// ワイパー動作ONコントローライベント取得

        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">iControllerから送信されるイベント情報</param>
        public void picWiperOnForController(object sender, Cu950KeyEventArgs e)
        {
            // Wiper ON only acts in live mode, and only for cameras that pass the wiper capability
            // check below.
            if (iaPlayState == ImageAreaUC.PlayStateType.Live)
            {
                // QueryCommand fills info through an out parameter. The checks below decide
                // whether its Command can be used.
                CommandInfo info;
                // The query takes no parameter object, so the camera ID is supplied later, when
                // GetCameraInfo is called.
                FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, (QueryCommandParameter)null, out info);
                // DemoUnit is assigned only inside the successful query branch, and it is read
                // only there.
                Logic.DataModel.OperationDataModel.CameraModel DemoUnit;
                // This starts as false, so any failed condition below leads to the fallback path
                // instead of a wiper command.
                bool bCheckWiperFunction = false;

                // The capability check is skipped when the query fails, returns nothing, or the
                // selected pane has camera ID 0. In each of those cases the camera is treated as
                // having no wiper.
                if (null != info && iaAreaImageData[SelectAreaNo].imageInfo.cameraID != 0 && info.CommandStatus == CommandStatus.Succeeded)
                {
                    // The command is cast to ICameraInfo and then looked up by the camera ID of
                    // the selected pane.
                    Logic.AsDB.ICameraInfo iICamera = (Logic.AsDB.ICameraInfo)info.Command;
                    //ﾃﾞﾓ製品情報を取得し、IF種別チェック
                    //デモ製品からワイパーアダプとかどうか取得する。
                    iICamera.GetCameraInfo(iaAreaImageData[SelectAreaNo].imageInfo.cameraID, out DemoUnit);

                    // A network-recording camera counts as wiper-capable by pan-tilt type alone.
                    // An edge-recording camera is checked by catalog name and version. Other
                    // equipment types are never treated as wiper-capable.
                    if (iaAreaImageData[SelectAreaNo].imageInfo.equipmentType == EquipmentType.NetworkRecording)
                    {
                        // For a network-recording camera, only the pan-tilt type is compared. The
                        // catalog name and version are not consulted.
                        if (DemoUnit.PanTiltType == (int)CameraPanTiltType.TILT_MOVE_TYPE)
                        {
                            bCheckWiperFunction = true;
                        }
                    }
                    else if (iaAreaImageData[SelectAreaNo].imageInfo.equipmentType == EquipmentType.EdgeRecording)
                    {
                        bCheckWiperFunction = CapabilityInfoCommon.CheckWiperFunction(DemoUnit.DispCatalogName, DemoUnit.VersionNo);
                    }
                }

                // If the camera is not wiper-capable, the else branch below runs. It acts only
                // when VideoTecMode equals 1.
                if (bCheckWiperFunction)// ワイパー制御可能機器
                {
                    // マルチ接続対応
            try
            {
                    // The try block wraps only the send path for a wiper-capable camera. The
                    // capability query above sits outside it, so the cursor and flag are untouched
                    // if the query throws.
                    string sMessage;
                    int iPositionNo;
                    // Here the prefix is built before the flag and cursor change.
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";

                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                    {
                        sMessage += "0";
                    }
                    else
                    {
                        sMessage += this.SelectAreaNo.ToString();
                    }
                    // In both wiper handlers, the flag and wait cursor are set only after the
                    // message prefix is built, inside the try block, so the finally block always
                    // restores them.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    // After this point, any exception still reaches the finally block, which
                    // restores the cursor and sets the flag to true.
                    this.Cursor = Cursors.WaitCursor;
                    // ワイパーポジション取得
                    iPositionNo = 0;
                    // _cboWiper values 0 to 3 select wipers 1 to 4. Any other value leaves
                    // position 0.
                    switch (_cboWiper)
                    {
                        case 0:
                            iPositionNo = (int)EquipmentsConsts.WiperPositionType.Wiper1;
                            break;
                        case 1:
                            iPositionNo = (int)EquipmentsConsts.WiperPositionType.Wiper2;
                            break;
                        case 2:
                            iPositionNo = (int)EquipmentsConsts.WiperPositionType.Wiper3;
                            break;
                        case 3:
                            iPositionNo = (int)EquipmentsConsts.WiperPositionType.Wiper4;
                            break;
                    }
                    // The final payload is "areaMode,pane,position". For example, single mode with
                    // _cboWiper equal to 2 gives "<mode>,0," followed by the Wiper3 value.
                    sMessage += "," + iPositionNo.ToString();

                    // After the send, the log key has the position value plus one appended to it.
                    // When _cboWiper matched no case, position 0 gives the suffix 1.
                    this.allIP_SendMessageString(WMP_MAIN_P_WIPER_ON, sMessage);

                    // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_ON" + (iPositionNo + 1).ToString(), true, true, false);
                         }
                            catch
                            {
                                // The exception is rethrown after the finally block below has
                                // restored the state.
                                throw;
                            }
                            finally
                            {
                                // This restores the cursor and flag set inside this try block. The
                                // fallback path sets and restores its own.
                                this.Cursor = Cursors.Default;
                                _cu950ControllerEventManager.JudgmentFlag = true;
                            }

                }
                else if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
            {
                    // The same sender and event are passed on. The called method repeats the live
                    // check, sends the close message for contact 4 and logs under the AUX4 key,
                    // not a wiper key.
                    this.picCloseAux4OffForController(sender, e);
                }
            }
        }

        /// <summary>
        /// ワイパー動作OFFコントローライベント取得

        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">iControllerから送信されるイベント情報</param>
        public void picWiperOffForController(object sender, Cu950KeyEventArgs e)
        {
            // The capability check below matches picWiperOnForController line for line. Both
            // copies must stay in step for ON and OFF to accept the same cameras.
            if (iaPlayState == ImageAreaUC.PlayStateType.Live)
            {
                CommandInfo info;
                // The query result is delivered through the out parameter info, just as in wiper
                // ON.
                FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, (QueryCommandParameter)null, out info);
                Logic.DataModel.OperationDataModel.CameraModel DemoUnit;
                bool bCheckWiperFunction = false;

                // Three conditions must all hold: the query returned a result, the selected pane
                // has a nonzero camera ID, and the status is Succeeded.
                if (null != info && iaAreaImageData[SelectAreaNo].imageInfo.cameraID != 0 && info.CommandStatus == CommandStatus.Succeeded)
                {
                    // The same cast and lookup by the selected pane's camera ID as in wiper ON.
                    Logic.AsDB.ICameraInfo iICamera = (Logic.AsDB.ICameraInfo)info.Command;
                    //ﾃﾞﾓ製品情報を取得し、IF種別チェック
                    //デモ製品からワイパーアダプとかどうか取得する。
                    iICamera.GetCameraInfo(iaAreaImageData[SelectAreaNo].imageInfo.cameraID, out DemoUnit);

                    if (iaAreaImageData[SelectAreaNo].imageInfo.equipmentType == EquipmentType.NetworkRecording)
                    {
                        if (DemoUnit.PanTiltType == (int)CameraPanTiltType.TILT_MOVE_TYPE)
                        {
                            bCheckWiperFunction = true;
                        }
                    }
                    else if (iaAreaImageData[SelectAreaNo].imageInfo.equipmentType == EquipmentType.EdgeRecording)
                    {
                        // For an edge-recording camera, the result of CheckWiperFunction is taken
                        // directly as the capability.
                        bCheckWiperFunction = CapabilityInfoCommon.CheckWiperFunction(DemoUnit.DispCatalogName, DemoUnit.VersionNo);
                    }
                }

                // Wiper OFF has no auxiliary-contact fallback. When the camera is not
                // wiper-capable, nothing is sent.
                if (bCheckWiperFunction)// ワイパー制御可能機器
                {
                    // マルチ接続対応
            try
            {
                    string sMessage;
                    // The OFF payload is only "areaMode,pane", with no wiper position, so the
                    // _cboWiper selection is ignored.
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";

                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                    {
                        sMessage += "0";
                    }
                    else
                    {
                        sMessage += this.SelectAreaNo.ToString();
                    }
                    // As in wiper ON, the flag and cursor change only after the prefix is built
                    // and inside the try, so the finally block always undoes them.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // The log call follows the send, so an exception in the send means no log
                    // entry is written.
                    this.allIP_SendMessageString(WMP_MAIN_P_WIPER_OFF, sMessage);

                    // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_OFF", true, true, false);
                        }
                            catch
                            {
                                // The exception passes to the caller after the finally block has
                                // run.
                                throw;
                            }
                            finally
                            {
                                // This restores only what this branch set. When the camera is not
                                // wiper-capable, the method exits without touching the cursor or
                                // flag.
                                this.Cursor = Cursors.Default;
                                _cu950ControllerEventManager.JudgmentFlag = true;
                            }
                }
            }
        }


        /// <summary>
        /// The button's mouse-down starts the brightness change, and picLuminosity_MouseUp ends it.
        /// One press and release therefore sends a start message and an end message.
        /// </summary>
        public void picUpLuminosity_MouseDown(object sender, MouseEventArgs e)
        {
            // マルチ接続対応
            try
            {
                // Outside live mode nothing is sent or logged. The finally block still sets
                // JudgmentFlag to true.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    // The flag is cleared only in the live branch, but it is restored on every
                    // exit.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string sMessage;
                    // The area mode and pane form the whole payload for the brightness messages.
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";
                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                    {
                        sMessage += "0";
                    }
                    else
                    {
                        sMessage += this.SelectAreaNo.ToString();
                    }


                    // Brightness-up is sent as message 25 with only "areaMode,pane" and no value
                    // part.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_LUMI_UP, sMessage);
                    // 操作ログ取得
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_LIGHT", true, true, false);
                }
            }
            catch
            {
                // The exception is rethrown after the cleanup.
                throw;
            }
            finally
            {
                // The finally block resets the cursor even on the path where it was never changed.
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }


        /// <summary>
        /// 明るさ暗いを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picDownLuminosity_MouseDown(object sender, MouseEventArgs e)
        {
            // マルチ接続対応
            try
            {
                // This mirrors brightness-up, with a different message and log key and the same
                // live gate.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    // The flag is cleared before the wait cursor is shown, in the same order as
                    // the other handlers.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string sMessage;
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";

                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                    {

                        sMessage += "0";

                    }
                    else
                    {
                        sMessage += this.SelectAreaNo.ToString();
                    }

                    // Dark adjustment is ended by the same end message that picLuminosity_MouseUp
                    // sends for brightness-up.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_LUMI_DOWN, sMessage);
                    // 操作ログ取得
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_DARK", true, true, false);
                }
            }
            catch
            {
                // The exception passes on after the cleanup.
                throw;
            }
            finally
            {
                // Both the cursor and the flag are restored on every exit.
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// フォーカス近押下時の制御です。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">マウスイベント情報</param>
        public void picNearFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // The focus and automatic-movement handlers return early with a warning while live
            // cropping is active, which is whenever the check does not return -1. The brightness
            // handlers have no such check.
            if (MainForm_4K.MainFormInstance.JudgeLiveIPCroppingMode() != -1)
            {
                // The method logs a warning and returns before the try block, so neither the
                // cursor nor JudgmentFlag is touched on this path.
                APLog.Print("FullScreenForm", APLog.LogLevel.WARN, "picNearFocus_MouseDown() クロッピング中の為処理終了");
                return;
            }
            // マルチ接続対応

            try
            {
                // Past the cropping check, the usual live gate applies.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    // The flag stays false while the message is sent and the log is written.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string sMessage;
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";
                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                    {
                        sMessage += "0";
                    }
                    else
                    {
                        sMessage += this.SelectAreaNo.ToString();
                    }

                    // Message 11 starts near focus. The matching mouse-up handler stops it with
                    // message 13.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_FOCUS_NEAR, sMessage);

                    // 操作ログ取得
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_NEAR", true, true, false);
                }
            }
            catch
            {
                // The exception passes to the caller after the finally block.
                throw;
            }
            finally
            {
                // The restore also runs when the method was not in live mode and sent nothing.
                this.Cursor = Cursors.Default;

                // マルチ接続対応

                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// フォーカス遠押下時の制御です。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">マウスイベント情報</param>
        public void picFarFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // Like near focus, this refuses to act during live cropping and exits before any state
            // is changed.
            if (MainForm_4K.MainFormInstance.JudgeLiveIPCroppingMode() != -1)
            {
                // The warning names this method so that the two focus handlers can be told apart
                // in the log.
                APLog.Print("FullScreenForm", APLog.LogLevel.WARN, "picFarFocus_MouseDown() クロッピング中の為処理終了");
                return;
            }
            // マルチ接続対応

            try
            {
                // The live gate sits inside the try, so the finally block runs even when nothing
                // is sent.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string sMessage;
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";

                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                    {
                        sMessage += "0";
                    }
                    else
                    {
                        sMessage += this.SelectAreaNo.ToString();
                    }

                    // Far focus shares with near focus the end message that picFocus_MouseUp
                    // sends.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_FOCUS_FAR, sMessage);

                    // 操作ログ取得
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_LONG", true, true, false);
                }
            }
            catch
            {
                // The exception passes on after the cleanup.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // The flag returns to true when the far-focus command is done.
                _cu950ControllerEventManager.JudgmentFlag = true;

            }
        }

        /// <summary>
        /// 明るさ調整を止める時の制御です。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">マウスイベント情報</param>
        public void picLuminosity_MouseUp(object sender, MouseEventArgs e)
        {
            // マルチ接続対応

            try
            {
                // There is no cropping check here, so the end message is sent in live mode even
                // during cropping.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    // The flag is cleared only while the end message is being sent.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string sMessage;
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";

                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                    {
                        sMessage += "0";
                    }
                    else
                    {

                        sMessage += this.SelectAreaNo.ToString();
                    }

                    // Mouse-up ends brightness adjustment and writes no operation log entry. The
                    // same applies to the focus mouse-up handler.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_LUMI_END, sMessage);
                }

            }
            catch
            {
                // The exception passes on after the cleanup.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;

                // マルチ接続対応

                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// フォーカスを止める時の制御です。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">マウスイベント情報</param>
        public void picFocus_MouseUp(object sender, MouseEventArgs e)
        {


            // マルチ接続対応
            try
            {
                // There is also no cropping check here, so a focus end message is sent in live
                // mode even when the matching mouse-down was refused because of cropping.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    // The flag is cleared for the send and restored in the finally block.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string sMessage;
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";

                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                    {
                        sMessage += "0";
                    }
                    else
                    {
                        sMessage += this.SelectAreaNo.ToString();
                    }

                    // This single end message stops both near and far focus.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_FOCUS_END, sMessage);
                }
            }
            catch
            {
                // The exception passes on after the cleanup.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;

                // マルチ接続対応

                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// 自動動作開始ボタン押下処理
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">実行処理の情報</param>
        public void picStartAuto_MouseClick(object sender, MouseEventArgs e)
        {
            // The cropping check runs before the mouse-button check, so a cropping refusal is
            // logged even for a right click.
            if (MainForm_4K.MainFormInstance.JudgeLiveIPCroppingMode() != -1)
            {
                // The method returns without touching the cursor or the flag.
                APLog.Print("FullScreenForm", APLog.LogLevel.WARN, "picStartAuto_MouseClick() クロッピング中の為処理終了");
                return;
            }

            // マウス情報が空もしくはマウス左クリックの場合に遷移した際に処理を行う
            if (null == e || MouseButtons.Left == e.Button)
            {
                // The live check sits outside the try block. Outside live mode, or on a non-left
                // button, the method returns without touching the cursor or JudgmentFlag.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                // From here on, the finally block guarantees that the cursor and flag are
                // restored.
                try
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    string sMessage;
                    // One prefix is built before the switch and shared by every case.
                    sMessage = ((int)this.iaAreaMode).ToString() + ",";

                    if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                    {
                        sMessage += "0";
                    }
                    else
                    {
                        sMessage += this.SelectAreaNo.ToString();
                    }

                    // _cboAuto values 0 to 7 each map to one automatic-movement message and its
                    // own log key. Any other value sends nothing and logs nothing, although the
                    // cursor and flag are still toggled.
                    switch (_cboAuto)
                    {
                        case 0:

                            // Each case pairs one message with one log key. Adding a mode means
                            // adding both here.
                            this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_TRACK, sMessage);
                            // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true, false);
                            break;

                        case 1:

                            this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_START, sMessage);
                            // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PAN", true, true, false);
                            break;

                        case 2:
                            // Case 2 starts the preset sequence with the same "areaMode,pane"
                            // payload.
                            this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PRESET_SEQ, sMessage);

                            // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_SEQUENCE", true, true, false);
                            break;

                        case 3:
                            this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_SORT, sMessage);

                            // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_SORT", true, true, false);
                            break;
                        case 4:
                            // Cases 4 to 7 map to patrols 1 to 4, and each has its own message
                            // constant and log key.
                            this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL, sMessage);

                            // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL1", true, true, false);
                            break;
                        case 5:
                            this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL2, sMessage);

                            // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL2", true, true, false);
                            break;
                        case 6:
                            this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL3, sMessage);

                            // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL3", true, true, false);
                            break;
                        case 7:
                            this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_PATROL4, sMessage);

                            // 操作ログ取得
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL4", true, true, false);
                            break;
                    }
                }
                catch
                {
                    // The exception passes on after the cleanup.
                    throw;
                }
                finally
                {
                    // The cursor and flag are restored even when _cboAuto matched no case.
                    this.Cursor = Cursors.Default;
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }
        }

        /// <summary>
        /// 自動動作停止ボタン押下処理
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">実行処理の情報</param>
        public void picEndAuto_MouseClick(object sender, MouseEventArgs e)
        {
            // Stopping automatic movement is also refused while cropping, before any state is
            // changed.
            if (MainForm_4K.MainFormInstance.JudgeLiveIPCroppingMode() != -1)
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.WARN, "picEndAuto_MouseClick() クロッピング中の為処理終了");
                return;
            }

            // マルチ接続対応

            try
            {
                // Outside live mode nothing is sent, but the finally block still runs.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                string sMessage;
                sMessage = ((int)this.iaAreaMode).ToString() + ",";

                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                {
                    sMessage += "0";
                }
                else
                {
                    sMessage += this.SelectAreaNo.ToString();
                }

                // One stop message serves all eight automatic modes. The payload carries only the
                // area mode and pane, not the mode being stopped.
                this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_END, sMessage);

                // 操作ログ取得
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_END_AUTO", true, true, false);
            }
            }
            catch
            {
                // The exception passes on after the cleanup.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;

                // マルチ接続対応

                _cu950ControllerEventManager.JudgmentFlag = true;

            }
        }

        /// <summary>
        /// オートフォーカスボタン押下処理
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">実行処理の情報</param>
        public void picAutoFocus_MouseClick(object sender, MouseEventArgs e)
        {
            // Autofocus is refused during cropping in the same way as the other focus controls.
            if (MainForm_4K.MainFormInstance.JudgeLiveIPCroppingMode() != -1)
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.WARN, "picAutoFocus_MouseClick() クロッピング中の為処理終了");
                return;
            }

            // マルチ接続対応

            try
            {
                // The live gate is inside the try, so the cleanup always runs.
                if (iaPlayState == ImageAreaUC.PlayStateType.Live)
                {
                    // The flag is cleared before the payload is built.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    string sMessage;
                sMessage = ((int)this.iaAreaMode).ToString() + ",";

                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SingleMode)
                {
                    sMessage += "0";
                }
                else
                {
                    sMessage += this.SelectAreaNo.ToString();
                }

                // Here the wait cursor is set after the send, unlike the other handlers. The
                // finally block resets it either way.
                this.allIP_SendMessageString(WMP_MAIN_P_CAM_FOCUS_AUTO, sMessage);
                // The wait cursor stays set only for the log call, and then the finally block
                // replaces it.
                this.Cursor = Cursors.WaitCursor;

                // 操作ログ取得
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO", true, true, false);
            }
            }
            catch
            {
                // The exception passes on after the cleanup.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;

                // マルチ接続対応

                _cu950ControllerEventManager.JudgmentFlag = true;

            }
        }

        /// <summary>
        /// Starts playback. Large layouts are first reduced to 16 panes, then either recorder
        /// playback or SD playback is started, depending on the state and the selected camera.
        /// </summary>
        public void picPlay_MouseClick(object sender, MouseEventArgs e)
            {
            // The catch rethrows unchanged. The finally block resets DisposeDataMode, the cursor
            // and JudgmentFlag on every exit.
            try
                    {
                //2008/05/07 ASX対応
                _cu950ControllerEventManager.DisposeDataMode = true;
                // The control timer is stopped before any layout or playback message is sent.
                this.StopControlTimer();
                //2009/09/10 画像処理対応
                //2009/10/14 2ch対応
                //画像処理のオプションがある場合
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageProcessing))
                {
                    // This runs only when the image-processing option is licensed, and it passes
                    // true along with the current area mode.
                    this.ChangeEnhancementEnable(true, this.iaAreaMode);
                }

                //2008/12/02 アップスケーリング対応 >>
                if (null != this.StopElseImageArea)
                {
                    // StopElseImageArea is a delegate. It is called only when something is
                    // attached to it.
                    this.StopElseImageArea();
                }
                // 表示モードの画面合成が25分割以上の場合
                if (this.iaAreaMode == ImageAreaUC.AreaModeType.TwentyFiveMode || this.iaAreaMode == ImageAreaUC.AreaModeType.ThirtySixMode
                    || this.iaAreaMode == ImageAreaUC.AreaModeType.FortyNineMode || this.iaAreaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                {
                    // 各カメラ画像を停止する
                    this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                    // Any 25-, 36-, 49- or 64-pane layout is reduced to 16 panes before playback
                    // starts.
                    this.iaAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                    // PrevAreaMode is kept equal to the new 16-pane mode.
                    PrevAreaMode = this.iaAreaMode;

                    // The resize happens with the layout already switched to 16 panes and before
                    // the selection is rechecked.
                    liveMainFormIP_resize();

                    // If the selected pane has no position in the 16-pane layout, a negative
                    // result is returned and the selection falls back to pane 0.
                    int sPosition = selectAreaNoCheck(this.iaAreaMode, this.SelectAreaNo);
                    // For example, a check result of 5 selects pane 5, and any negative result
                    // falls back to pane 0.
                    if (sPosition < 0)
                    {
                        this.SelectAreaNo = 0;
                    }
                    else
                    {
                        this.SelectAreaNo = sPosition;
                    }

                    // The message starts empty and grows by one imageInfoToString chunk per slot.
                    string strSendMessage = String.Empty;
                    // The layout message holds the image info for all 64 slots, even though the
                    // layout is now 16 panes. "AreaMode:" and "SelectArea:" markers are then
                    // appended with the new values.
                    for (int index = 0; index < SIXTY_FOUR_SCREEN; index++)
                    {
                        // Each chunk comes from the same iaAreaImageData array, indexed by slot
                        // number from 0 upward.
                        strSendMessage = strSendMessage + this.imageInfoToString(index, this.iaAreaImageData);
                    }
                    // The tail reads "AreaMode:<mode>:AreaModeSelectArea:<pane>:SelectArea", with
                    // the two marker pairs written back to back and no separator between them.
                    strSendMessage = strSendMessage + "AreaMode:";
                    strSendMessage = strSendMessage + ((int)this.iaAreaMode).ToString();
                    strSendMessage = strSendMessage + ":AreaMode";
                    strSendMessage = strSendMessage + "SelectArea:";
                    strSendMessage = strSendMessage + this.SelectAreaNo.ToString();
                    strSendMessage = strSendMessage + ":SelectArea";

                    // The stop-all and layout messages are sent while the message mutex is held,
                    // so no other sender can slip a message between them. The wait uses an
                    // infinite timeout, so this call blocks until the mutex is free.
                    this.WaitMutex(m_MutexMessage, ThreadSync.INFINITE);
                    // The stop-all message goes out before the new layout information.
                    this.allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                    this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, strSendMessage);
                    // The mutex is released before JudgmentFlag and the cursor change, so the
                    // layout change runs with the flag at the value it had on entry.
                    this.ReleaseMutex(m_MutexMessage);

                }
                //2008/12/02 アップスケーリング対応 <<

                        _cu950ControllerEventManager.JudgmentFlag = false;
                        // The flag and wait cursor are set only after the optional layout step.
                        this.Cursor = Cursors.WaitCursor; 
                //先頭に戻すのではなくSD映像の場合
                        if (this.iaPlayState != ImageAreaUC.PlayStateType.PlaySD ||
                            this.iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentType != EquipmentType.EdgeRecording)
                        {
                    //iaPlayState値取得
                            if(this.iaPlayState == ImageAreaUC.PlayStateType.Live)
                            {
                        //実際該当処理では最後から映像流れる処理がないが、プレイボタンを押しとったら一瞬に再生画像が出る処理を防ぐために、先に状態のみ変更する）
                                this.iaPlayState = ImageAreaUC.PlayStateType.Play;
                            }
                            // This branch covers every state except SD playback on an
                            // edge-recording camera. For example, PlaySD on a network-recording
                            // camera still sends the recorder play command.
                            this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)CommandID.CommandPlay, IntPtr.Zero);
                    // Area images are turned back on after the play command. In the large-layout
                    // path, they were turned off earlier.
                    this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                    // _fullScreenMode is set to Play only on this branch. The SD branch leaves it
                    // as it was.
                    this._fullScreenMode = FullScreenModeType.Play;
                }
                        else //SD映像の場合
                        {
                            //SD再生
                            this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this.iaSelectPositon, EdgeCommonManager.CameraSDPalyModeType.Play));
                        }

                // The log entry is written for every play path, including SD playback.
                this.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);
            }
            catch
            {
                // The exception passes on after the cleanup.
                throw;
            }
            finally
            {
                // The cursor is reset even if an exception occurred before it was set.
                this.Cursor = Cursors.Default;
                // DisposeDataMode was set true at the start of the try, so it covers the whole
                // play sequence, including the layout change.
                _cu950ControllerEventManager.DisposeDataMode = false;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// Stops playback and returns the form to live mode. It uses the same SD and recorder
        /// branching as play.
        /// </summary>
        public void picStop_MouseClick(object sender, MouseEventArgs e)
        {
            // The catch rethrows, and the finally block restores all three pieces of state.
            try
            {
                // Stop only does anything while playback is active. In live mode nothing is sent
                // and nothing is logged.
                if (this.iaPlayState != ImageAreaUC.PlayStateType.Live)
                {
                    //2008/05/07 ASX対応
                    _cu950ControllerEventManager.DisposeDataMode = true;
                    // As with play, the control timer is stopped before any command is sent.
                    this.StopControlTimer();
                    //2009/09/10 画像処理対応
                    //2009/10/14 2ch対応
                    //画像処理のオプションがある場合
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageProcessing))
                    {
                        // True is passed here, as it is on play.
                        this.ChangeEnhancementEnable(true, this.iaAreaMode);
                    }

                    //2009/01/13 DPTZ対応
                    //DPTZ編集枠一時表示内容の削除
                    allIP_SendMessage(WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST, 0, IntPtr.Zero);

                    // The flag is cleared only after the enhancement and fisheye messages have
                    // been sent.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    //SD映像の場合
                    if (this.iaPlayState != ImageAreaUC.PlayStateType.PlaySD ||
                            this.iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentType != EquipmentType.EdgeRecording)
                    {
                        // For example, stopping during PlaySD on a network-recording camera takes
                        // this branch and sends the recorder stop command.
                        this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)CommandID.CommandStop, IntPtr.Zero);
                    }
                    else
                    {
                        //SD再生停止
                        this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this.iaSelectPositon, EdgeCommonManager.CameraSDPalyModeType.PlayStop));
                    }
                    // The state returns to Live on both the HDD path and the SD path.
                    this.iaPlayState = ImageAreaUC.PlayStateType.Live;
                    // _fullScreenMode is set to Live on both branches, while play sets Play only
                    // on its recorder branch.
                    this._fullScreenMode = FullScreenModeType.Live;

                    // The log entry is written on both the recorder and SD paths.
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY_STOP", true, true, true);
                }
            }
            catch
            {
                // The exception passes on after the cleanup.
                throw;
            }
            finally
            {
                // The cursor is restored even when the method was in live mode and did nothing.
                this.Cursor = Cursors.Default;
                // DisposeDataMode is reset here even when the live check meant it was never set.
                _cu950ControllerEventManager.DisposeDataMode = false;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// 一時停止ボタンが押された際の処理です。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">マウスイベントの情報</param>
        public void picTemporaryStop_MouseClick(object sender, MouseEventArgs e)
        {
            // The catch rethrows, and the finally block restores the cursor and JudgmentFlag.
            try
            {
                // Pause only acts outside live mode. Unlike play and stop, it passes false to
                // ChangeEnhancementEnable.
                if (this.iaPlayState != ImageAreaUC.PlayStateType.Live)
                {
                    //2009/10/14 2ch対応
                    //画像処理のオプションがある場合
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageProcessing))
                    {
                        // Like play and stop, this runs only when the image-processing option is
                        // licensed.
                        this.ChangeEnhancementEnable(false, this.iaAreaMode);
                    }

                    // Pause neither stops the control timer nor sets DisposeDataMode, unlike play
                    // and stop.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    //SD映像の場合
                    if (this.iaPlayState != ImageAreaUC.PlayStateType.PlaySD ||
                            this.iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentType != EquipmentType.EdgeRecording)
                    {
                        // The play state is left unchanged, so pressing play or stop afterwards
                        // still sees a non-live state.
                        this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)CommandID.CommandPause, IntPtr.Zero);
                    }
                    else
                    {
                        //SD一時停止
                        this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this.iaSelectPositon, EdgeCommonManager.CameraSDPalyModeType.PlayPause));
                    }

                    // 操作ログ取得
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                // The exception passes on after the cleanup.
                throw;
            }
            finally
            {
                // Only the cursor and JudgmentFlag are restored, since pause never changes
                // DisposeDataMode.
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
    }
}
