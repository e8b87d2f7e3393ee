/*
 * Handles the full-screen form's playback buttons (go to latest, jump, skip, frame step, direct
 * fast play), its recording start/stop and alarm reset, and camera selection or switching from the
 * Cu950 controller. Almost every handler follows one pattern: it clears
 * `_cu950ControllerEventManager.JudgmentFlag`, shows the wait cursor, sends one or more window
 * messages through `allIP_SendMessage` or `allIP_SendMessageString`, writes an operation log
 * entry, and restores the cursor and flag in `finally`. The messages take one of two routes. If
 * the state is `PlaySD` and the selected area's `equipmentType` is 1, a control string built by
 * `EdgeCommonManager` is sent. Otherwise a `WM_MAIN_P_HDD_COMMAND` with a sub-command is sent. The
 * handlers share the form's `iaPlayState`, `iaAreaMode`, `iaSelectPositon`, `SelectAreaNo`,
 * `iaAreaImageData` and `_fullScreenMode`, reading them to pick a route and updating them when the
 * displayed camera or mode changes.
 */
using System;
using System.Windows.Forms;

//HeadControl
//Lib
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;

using System.Windows.Threading; 
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// FullScreenFormクラス
    /// </summary>
    public partial class FullScreenForm
    {
        /// <summary>
        /// Starts playback of the latest recording in the selected area. Split modes of 25 or more
        /// areas are first collapsed to 16, and the 64-area image information is re-sent, before
        /// the play command goes out. Returns early when the selected area is in edge (`PlaySD`,
        /// type 1) playback.
        /// </summary>
        public void picGoToLast_MouseClick(Object sender, MouseEventArgs e)
        {
            try
            {
                // Set before any early return, because the `finally` block clears it again on
                // every path, including the `return` below and any rethrown exception.
                this._cu950ControllerEventManager.DisposeDataMode = true;

                // Stops the control timer before the area layout or play state changes, so the
                // timer does not act on a half-updated state.
                this.StopControlTimer();

                if (StopElseImageArea != null)
                {
                    // The `StopElseImageArea` delegate is invoked only when something has
                    // subscribed to it; a null delegate is simply skipped.
                    StopElseImageArea();         
                }

				//再生状態がＳＤならば次を行わない
                if ( (iaPlayState == ImageAreaUC.PlayStateType.PlaySD) && (iaAreaImageData[iaSelectPositon].imageInfo.equipmentType == 1) )
                {
                    // Leaves without changing mode or sending any command, but `finally` still
                    // resets the cursor and both controller-manager flags.
                    return;
                }
                
				// 25・36・49・64分割の場合は16分割へ変更し、カメラ一覧ボタンクリック
                if( (iaAreaMode == ImageAreaUC.AreaModeType.TwentyFiveMode) || (iaAreaMode == ImageAreaUC.AreaModeType.ThirtySixMode) || 
                    (iaAreaMode == ImageAreaUC.AreaModeType.FortyNineMode) || (iaAreaMode == ImageAreaUC.AreaModeType.SixtyFourMode) )
                {
                    // 全画面を停止
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                                            
                    // 分割数を16分割にし、領域の抑止処理を変更する
                    iaAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                    // Kept equal to the new 16-area mode so later code comparing against
                    // `PrevAreaMode` sees no pending change.
                    this.PrevAreaMode = iaAreaMode;
                    // Re-lays out the image areas for the 16-area mode before the selected area is
                    // revalidated against it.
                    liveMainFormIP_resize();

					// 時間来の場合は０を入れる
                    int trueAreaNo = selectAreaNoCheck(iaAreaMode, this.SelectAreaNo);
                    // A negative result from `selectAreaNoCheck` means the current selection has
                    // no valid slot in the new mode, so the selection falls back to area 0; any
                    // non-negative value is used as returned.
                    if (trueAreaNo < 0)
                    {
                        this.SelectAreaNo = 0;
                    }
                    else
                    {
                        this.SelectAreaNo = trueAreaNo;
                    }

                    // The info string concatenates the per-area text from `imageInfoToString` for
                    // all `SIXTY_FOUR_SCREEN` areas, not only the 16 now shown. It then appends
                    // mode and selection markers; for example, `SelectAreaNo` 3 makes it end with
                    // `SelectArea:3:SelectArea`.
                    String message = "";
                    for (Int32 i = 0; i < SIXTY_FOUR_SCREEN; i++)                           //  WPF版から変更
                    {
                        message += imageInfoToString(i, iaAreaImageData);
                    }
                    message += "AreaMode:";
                    // The area mode is sent as the numeric value of the enum, formatted as a plain
                    // decimal integer.
                    message += ((Int32)iaAreaMode).ToString("d");
                    message += ":AreaMode";
                    message += "SelectArea:";
                    message += this.SelectAreaNo.ToString("d");
                    message += ":SelectArea";

                    // ＩＰに8領域の情報を配送
                    WaitMutex(m_MutexMessage, -1);

                    //１個前の８６領域のイメージを止める 
                    allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero); 
                    // Sent right after the stop-all message, while the message mutex is held, so
                    // the two go out back to back without another mutex holder sending in between.
                    allIP_SendMessageString(WMP_IMAGE_INFO_SET, message);

                    // The mutex is released only after both messages have been sent.
                    ReleaseMutex(m_MutexMessage);

                }
                // Cleared only after the early-return check and the mode collapse; `finally` sets
                // it back to true.
                _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                // 選択しているエリアにカメラを表示
                this.iaPlayState = ImageAreaUC.PlayStateType.Play;
                // The HDD play-latest command is sent before images are re-enabled, so the areas
                // come back showing the requested playback.
                allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_PLAY_LAST, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                // The form's own mode is switched to `Play` to match `iaPlayState`, which was set
                // to `Play` just above.
                this._fullScreenMode = FullScreenModeType.Play;

                // All three flags are true, so the area, image and event number are included in
                // the log entry.
                OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE"
                                               , true            // エリアフラグ
                                               , true          // 画像フラグ
                                               , true            // イベント番号
                                               );
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                // Runs on success, on the early return and on a rethrown exception, so the cursor
                // and controller flags are always restored.
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.DisposeDataMode = false;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// フレーム送りボタン選択対象領域の再生位置よりメインコントローラで選択されているジャンプ設定分のフレーム数()を、
        /// BSSユニット経由で再生サーバに通知。通知情報の応答を受付。
        /// 
        /// 再生操作処理来には録画エンジン継続再生を発行します
        /// 
        /// 再生位置の検索は
        /// １．オペログから最終の再生位置をとる。(イベント発生した日時によって決められている)
        /// ２．ログのＰＴＳ時刻を再生位置にし、録画情報を取得する
        /// ３．該当するイメージがなければ現在の再生場所を起点に録画情報を取得する
        ///
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void picJump_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Jumps forward by the configured interval; nothing is sent or logged while the play
            // state is `Stop`.
            try
            {
                if (iaPlayState != ImageAreaUC.PlayStateType.Stop)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    // Takes the HDD route unless the state is `PlaySD` and the selected area is
                    // type 1 equipment; only that combination uses the edge control string.
                    if (iaPlayState != ImageAreaUC.PlayStateType.PlaySD || iaAreaImageData[iaSelectPositon].imageInfo.equipmentType != 1)
                    {
                        // `_JumpInterval` is passed as the raw setting index in the message
                        // parameter, not as a duration; `ChangesCboJumpIntervalTextIntoTime` shows
                        // how that index maps to a time span.
                        allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_JUMP, (IntPtr)_JumpInterval);
                    }
                    else //エッジ再生の場合
                    {
                        // The edge route uses its own `_SDJumpInterval` setting, and passes -1 for
                        // the speed argument that this mode does not use.
                        allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, 
                            EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(iaSelectPositon, EdgeCommonManager.CameraSDPalyModeType.JumpToInterval, -1, _SDJumpInterval));
                    }

                    // Logged on both routes, once the play state is not `Stop`.
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL"
                                                   , true            // エリアフラグ
                                                   , true          // 画像フラグ
                                                   , true            // イベント番号
                                                   );
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// フレーム送りボタン選択対象領域の再生位置よりメインコントローラで選択されているジャンプ設定分のフレーム数(逆配送規制)を、
        /// BSSユニット経由で再生サーバに通知。通知情報の応答を受付。
        /// 
        /// 再生操作処理来には録画エンジン継続再生を発行します
        /// 
        /// 再生位置の検索は
        /// １．オペログから最終の再生位置をとる。(イベント発生した日時によって決められている)
        /// ２．ログのＰＴＳ時刻を再生位置にし、録画情報を取得する
        /// ３．該当するイメージがなければ現在の再生場所を起点に録画情報を取得する
        ///
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void picReverseJump_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mirror of the forward jump; only the HDD sub-command and the edge mode type differ.
            try
            {
                if (iaPlayState != ImageAreaUC.PlayStateType.Stop)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    if (iaPlayState != ImageAreaUC.PlayStateType.PlaySD || iaAreaImageData[iaSelectPositon].imageInfo.equipmentType != 1)
                    {
                        // Same index-valued parameter as the forward jump, with the back-jump
                        // sub-command.
                        allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_BACK_JUMP, (IntPtr)_JumpInterval);
                    }
                    else //エッジ再生の場合
                    {
                        // The edge reverse jump reuses `_SDJumpInterval`, so forward and reverse
                        // edge jumps always cover the same distance.
                        allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                            EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(iaSelectPositon, EdgeCommonManager.CameraSDPalyModeType.ReverseJumpToInterval, -1, _SDJumpInterval));
                    }

                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL"
                                                   , true            // エリアフラグ
                                                   , true          // 画像フラグ
                                                   , true            // イベント番号
                                                   );
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// スキップボタン押下時の処理を行う
        /// １．再生中の場合
        ///     再生エンジンにスキップ要求を送る、（BSSはイベントドリブン型なのでPlay状態のみ可能）
        ///     スキップ要求を情報を送ったあと、５秒換数しないと再生エンジンからイメージが送られてこないため５秒待ち改めて送信する
        /// ２．再生以外の場合
        ///     現状維持。何もしない。
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void picSkip_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Skips forward; nothing happens while the play state is `Stop`.
            try
            {
                if (iaPlayState != ImageAreaUC.PlayStateType.Stop)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    if (iaPlayState != ImageAreaUC.PlayStateType.PlaySD || iaAreaImageData[iaSelectPositon].imageInfo.equipmentType != 1)
                    {
                        // On the HDD route the skip target is left to the receiver, so no
                        // parameter is sent.
                        allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_SKIP, IntPtr.Zero);
                    }
                    else //エッジ再生の場合
                    {
                        //直近の再生位置(API送信時点での位置)を取得
                        allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero);
                        // On the edge route the target time is computed locally: the play time is
                        // requested first, then `iaPlaytime.Gmt` is read as the starting point.
                        DateTime nextDateTime;
                        // If `GetNextDateTime` finds no next time, no edge command is sent, but
                        // the operation is still logged below.
                        if (EdgeCommonManager.Instance.GetNextDateTime(iaPlaytime.Gmt, out nextDateTime))
                        {
                            // The found time is wrapped in an `AsDateTime` with the extra
                            // arguments 0 and false, because the skip control message takes that
                            // type.
                            AsDateTime asNextDateTime = new AsDateTime(nextDateTime, 0, false);
                            allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, 
                                EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(iaSelectPositon, EdgeCommonManager.CameraSDPalyModeType.Skip, -1, -1, asNextDateTime));
                        }
                    }

                    // Logged whether or not an edge skip target was found.
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL"
                                               , true            // エリアフラグ
                                               , true          // 画像フラグ
                                               , true            // イベント番号
                                               );
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// スキップボタン(逆方向)押下時の処理を行う
        /// １．再生中の場合
        ///     再生エンジンにスキップ要求を送る、（BSSはイベントドリブン型なのでPlay状態のみ可能）
        ///     スキップ要求を情報を送ったあと、５秒換数しないと再生エンジンからイメージが送られてこないため５秒待ち改めて送信する
        /// ２．再生以外の場合
        ///     現状維持。何もしない。
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void picReverseSkip_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Reverse counterpart of `picSkip_MouseClick`, using the back-skip sub-command or the
            // previous-time lookup.
            try
            {
                if (iaPlayState != ImageAreaUC.PlayStateType.Stop)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    if (iaPlayState != ImageAreaUC.PlayStateType.PlaySD || iaAreaImageData[iaSelectPositon].imageInfo.equipmentType != 1)
                    {
                        // HDD back-skip carries no parameter, like the forward skip.
                        allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_BACK_SKIP, IntPtr.Zero);
                    }
                    else //エッジ再生の場合
                    {
                        //直近の再生位置(API送信時点での位置)を取得
                        allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero);
                        DateTime nextDateTime;
                        // Uses `GetPrevDateTime`, although the result variable keeps the forward
                        // handler's name; a false return sends nothing to the edge.
                        if (EdgeCommonManager.Instance.GetPrevDateTime(iaPlaytime.Gmt, out nextDateTime))
                        {
                            AsDateTime asNextDateTime = new AsDateTime(nextDateTime, 0, false);
                            allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(iaSelectPositon, EdgeCommonManager.CameraSDPalyModeType.ReverseSkip, -1, -1, asNextDateTime));
                        }
                    }

                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL"
                                               , true            // エリアフラグ
                                               , true          // 画像フラグ
                                               , true            // イベント番号
                                               );
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// シーン送りボタンが押下された場合の処理を行う
        /// １．再生中の場合
        ///     再生エンジンにスキップ要求を送る、（BSSはイベントドリブン型なのでPlay状態のみ可能）
        ///     スキップ要求を情報を送ったあと、５秒換数しないと再生エンジンからイメージが送られてこないため５秒待ち改めて送信する
        /// ２．再生以外の場合
        ///     現状維持。何もしない。
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void picSceneSending_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Steps forward one frame on the HDD route only; there is no edge route here.
            try
            {
                if (iaPlayState != ImageAreaUC.PlayStateType.Stop)
                {
                    //0264対応 再生中にエッジのコマ送りボタンを押すと固まる  
                    if( (iaPlayState == ImageAreaUC.PlayStateType.PlaySD) && (iaAreaImageData[iaSelectPositon].imageInfo.equipmentType == 1) )
                    {
                        // Edge playback returns before any flag or cursor change; `finally` still
                        // resets both to their defaults.
                        return;
                    }

                    // オプション対応（エンハンスオプションの有効・無効）
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MeetMediaENHANCE))
                    {
                        // With the enhancement option licensed, enhancement is turned off before
                        // frame stepping.
                        this.ChangeEnhancementEnable(false, iaAreaMode);  // 機能キー(Log_074対応による再)
                    }

                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // Frame play is always sent as an HDD command, because edge sessions returned
                    // above.
                    allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_FRAME_PLAY, IntPtr.Zero); 
                    // Logged after the command, once the edge and `Stop` cases have been excluded.
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL"
                                               , true            // エリアフラグ
                                               , true          // 画像フラグ
                                               , true            // イベント番号
                                               );
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// シーン送りボタンが押下された場合の処理を行う
        /// １．再生中の場合
        ///     再生エンジンにスキップ要求を送る、（BSSはイベントドリブン型なのでPlay状態のみ可能）
        ///     スキップ要求を情報を送ったあと、５秒換数しないと再生エンジンからイメージが送られてこないため５秒待ち改めて送信する
        /// ２．再生以外の場合
        ///     現状維持。何もしない。
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void picReverseSceneSending_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Steps back one frame, with the same edge exclusion as the forward step.
            try
            {
                if (iaPlayState != ImageAreaUC.PlayStateType.Stop)
                {
                    //0264対応 再生中にエッジのコマ送りボタンを押すと固まる 
                    if( (iaPlayState == ImageAreaUC.PlayStateType.PlaySD) && (iaAreaImageData[iaSelectPositon].imageInfo.equipmentType == 1) )
                    {
                        // Edge SD sessions are excluded exactly as in the forward frame step.
                        return;
                    }

                    // Unlike the forward frame step, reverse stepping is refused when the main
                    // form's PCMOR check flag is set and `JudgeAllLiveIPPCMORMode` returns true.
                    // An error message is shown, and nothing is sent or logged.
                    if (MainForm.MainFormInstance.PcMorCheckFlag && MainForm.MainFormInstance.JudgeAllLiveIPPCMORMode())
                    {
                        PCMORErrorMassageDisplay();

                        return;
                    }

                    // オプション対応（エンハンスオプションの有効・無効）
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MeetMediaENHANCE))
                    {
                        // Enhancement is disabled only after the PCMOR refusal check has passed.
                        this.ChangeEnhancementEnable(false, iaAreaMode);  // 機能キー(Log_074対応による再)
                    }

                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // Reaches this HDD command only after the edge and PCMOR exits have been
                    // passed.
                    allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_BACK_FRAME_PLAY, IntPtr.Zero); 
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL"
                                               , true            // エリアフラグ
                                               , true          // 画像フラグ
                                               , true            // イベント番号
                                               );
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// 「■」押下時の処理を行う
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void picRecordingStart_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Starts recording for the selected area regardless of play state; unlike the playback
            // buttons, there is no `Stop` check.
            try
            {
                _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                // 作業ログ
                OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START");

                // The route depends only on the selected area's `equipmentType`, not on the play
                // state; type 1 uses the edge recording message.
                if (this.iaAreaImageData[iaSelectPositon].imageInfo.equipmentType != 1)
                {
                    allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_RECORD_START, IntPtr.Zero);
                }
                else //エッジ再生の場合
                {
                    // The edge message is `<area mode number>,<position>`; in any mode other than
                    // one-area the position is `iaSelectPositon`, so selected position 5 gives
                    // `<mode>,5`.
                    string message = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                    {
                        // In one-area mode the position is forced to 0, whatever `iaSelectPositon`
                        // holds.
                        message += "0";//PCSymbolにはLiveClipBoardPositionは1~0で判定しているので、1分割の場合は0とする。
                    }
                    else
                    {
                        message += this.iaSelectPositon.ToString("d");
                    }
                    // The edge start is sent as a string message, while the HDD route above uses a
                    // numeric sub-command.
                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_START, message);
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// 「●」押下時の処理を行う
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void picRecordingStop_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Stops recording; it mirrors `picRecordingStart_MouseClick`, including the log
            // written before the command.
            try
            {
                _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                // 作業ログ
                OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP");

                // Same type 1 routing as recording start.
                if (this.iaAreaImageData[iaSelectPositon].imageInfo.equipmentType != 1)
                {
                    allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_RECORD_STOP, IntPtr.Zero);
                }
                else //エッジ再生の場合
                {
                    // Same `<mode>,<position>` format as recording start, so start and stop for
                    // one area carry identical position text.
                    string message = ((int)iaAreaMode).ToString("d") + ",";
                    if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                    {
                        message += "0";//PCSymbolにはLiveClipBoardPositionは1~0で判定しているので、1分割の場合は0とする。
                    }
                    else
                    {
                        message += this.iaSelectPositon.ToString("d");
                    }
                    // Sent as a string message, like the start command.
                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_STOP, message);
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// アラームの「●」押下時の処理を行う。
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void picAlarm_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Resets the alarm on the selection, in any play state.
            try
            {
                _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
               
                //アラームの停止命令を送る
                allIP_SendMessage(WM_MAIN_P_ALARM_RESET_SEL, 0, IntPtr.Zero); 
                // Only the area flag is set, so the entry carries neither image data nor an event
                // number.
                OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ALARM"
                                               , true            // エリアフラグ
                                               , false           // 画像フラグ
                                               , false           // イベント番号
                                               );
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// コントローラの「◇」、「>>」、「▽」、「◁」押下時の処理を行う
        /// </summary>
        /// <param name="directStep">ダイレクトスキップ押下数</param>
        public void picDirectFastPlayForController(Int32 directStep)
        {
            // Applies a controller direct-skip press count; nothing happens while stopped.
            try
            {
                if (iaPlayState != ImageAreaUC.PlayStateType.Stop)
                {
                    // オプション対応（エンハンスオプションの有効・無効）
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MeetMediaENHANCE))
                    {
                        // With the enhancement option licensed, enhancement is enabled only for a
                        // single press (`directStep` 1) and disabled for any other count.
                        if (directStep == 1)
                        {
                            this.ChangeEnhancementEnable(true, iaAreaMode);  // 機能キー(Log_074対応による再)
                        }
                        else
                        {
                            this.ChangeEnhancementEnable(false, iaAreaMode);   // 機能キー(Log_074対応による再)
                        }
                    }

                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // `true` selects the forward direction in `DirectFastPlaySetting`.
                    DirectFastPlaySetting(true, directStep);
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL"
                                               , true            // エリアフラグ
                                               , true          // 画像フラグ
                                               , true            // イベント番号
                                               );
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
        /// <summary>
        /// コントローラの「◇」、「>>」、「▽」、「◁」押下時の処理を行う
        /// </summary>
        /// <param name="directStep">ダイレクトリターン押下数</param>
        public void picDirectBackFastPlayForController(Int32 directStep)
        {
            // Backward counterpart of the direct fast play for controller presses.
            try
            {
                if (iaPlayState != ImageAreaUC.PlayStateType.Stop)
                {
                    // オプション対応（エンハンスオプションの有効・無効）
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MeetMediaENHANCE))
                    {
                          // Backward direct play always disables enhancement when the option is
                          // licensed, whatever the press count.
                          this.ChangeEnhancementEnable(false, iaAreaMode);   // 機能キー(Log_074対応による再)
                    }

                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // `false` selects the backward direction; on the edge route
                    // `DirectFastPlaySetting` sends nothing for it.
                    DirectFastPlaySetting(false, directStep);
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL"
                                               , true            // エリアフラグ
                                               , true          // 画像フラグ
                                               , true            // イベント番号
                                               );
                }
            }
            catch
            {
                // BSSからスルー
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// ＰＣが落ちたときに適切に排他を開放するために、排他フラグをクリアする。
        /// リモートオブジェクトのため、名前は変えない。
        /// </summary>
        public void equipmentIdProcWaitFlgAllOff()
        {
            //排他フラグをすべてクリアする
            allIP_SendMessage(WM_MAIN_P_EQUIP_EXCLUSION_CLR, 0, IntPtr.Zero);
        }

        /// <summary>
        /// Jump IntervalのComboにセットされている値を、文字列から時間(TimeSpan)に変換します。
        /// </summary>
        /// <returns>時間(TimeSpan)表したジャンプ間隔フラグ</returns>
        private TimeSpan ChangesCboJumpIntervalTextIntoTime()
        {
            // Maps the `_JumpInterval` index to a duration, not any combo text.
            TimeSpan jumpInterval;

            // Indexes 0 to 5 give 30 s, 1 min, 5 min, 10 min, 30 min and 60 min; any other value,
            // such as -1 or 6, gives a zero span.
            switch (_JumpInterval)
            {
                case 0: //Afterの１番
                    jumpInterval = new TimeSpan(0, 0, 30);
                    break;
                case 1: //Afterの２番
                    jumpInterval = new TimeSpan(0, 1, 0);
                    break;
                case 2: //Afterの３番
                    jumpInterval = new TimeSpan(0, 5, 0);
                    break;
                case 3: //Afterの４番
                    jumpInterval = new TimeSpan(0, 10, 0);
                    break;
                case 4: //Afterの５番
                    jumpInterval = new TimeSpan(0, 30, 0);
                    break;
                case 5: //Afterの６番
                    // `TimeSpan(0, 60, 0)` normalises to exactly one hour.
                    jumpInterval = new TimeSpan(0, 60, 0);
                    break;
                default:
                    // Out-of-range indexes yield `TimeSpan.Zero` instead of throwing.
                    jumpInterval = new TimeSpan(0, 0, 0);
                    break;

            }
            return jumpInterval;
        }

        /// <summary>
        /// TopControllerのスキップ、コマ送り、コマ戻し、スキップ戻し、ダイレクトスキップとダイレクトリターンの設定とメッセージを送ります
        /// </summary>
        /// <param name="playFlags">ダイレクトスキップとダイレクトリターンの再生フラグ true:ダイレクトスキップ、false：ダイレクトリターン</param>
        /// <param name="directStep">ダイレクトスキップとダイレクトリターン押下数</param>
        private void DirectFastPlaySetting(bool playFlags, int directStep)
        {
            // Both conditions must hold for the HDD route: not `PlaySD` and not type 1. If either
            // is true, the edge branch runs; for example, state `Play` on type 1 equipment goes to
            // the edge branch.
            if ( (this.iaPlayState != ImageAreaUC.PlayStateType.PlaySD) && (iaAreaImageData[this.iaSelectPositon].imageInfo.equipmentType != 1) )
            {
                // PCMORチェックありになっている場合の動作
                if (MainForm.MainFormInstance.PcMorCheckFlag  && MainForm.MainFormInstance.JudgeAllLiveIPPCMORMode())
                {          
                    // When the PCMOR check applies, the error is shown and no direct-play message
                    // is sent; the caller still writes its log entry.
                    PCMORErrorMassageDisplay();

                    return;
                }

                // Builds `<direction>,<count>`, where direction is 1 for forward and 0 for
                // backward; forward with 3 presses gives `1,3`.
                string message = "";

                if (playFlags)
                {
                    message += "1";
                }
                else
                {
                      message += "0";
                }

                message += ",";
                // The press count is sent unchanged on this route; no upper limit is applied here.
                message += directStep.ToString("d"); 
                allIP_SendMessageString(WMP_MAIN_P_DIRECT_FIRST_PLAY, message);
            }
            else
            {
                // The edge branch only handles forward play, so a backward request on this path
                // sends nothing.
                if (playFlags)
                {
                    // Edge fast play speed is capped at 5; a count of 8 is sent as 5, while counts
                    // up to 5 pass through.
                    if (directStep > 5)
                    {
                        directStep = 5;
                    }

                    // The count goes in the speed argument, and -1 marks the unused interval
                    // argument.
                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, 
                        EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(iaSelectPositon, EdgeCommonManager.CameraSDPalyModeType.FastPlaySpeed, directStep, -1));
                }
            }

        }
        #region IDおよびIPを送信
        /// <summary>
        /// 選択しているカメラ情報を取得する
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void CuController_CameraSelect(Object sender, Cu950KeyEventArgs e)
        {
            // Switches the full-screen view to one-area live (or continued playback) of the camera
            // registered under the controller number `e.Number`. This method has no try/finally;
            // the cursor and `DisposeDataMode` are restored at its normal end.
            this.Cursor = Cursors.WaitCursor;
            CameraModel cameraModel;           //!<カメラインスタンス(DBより取得)
            EquipmentModel equipmentModel = null;       //!<装置インスタンス(DBより取得)
            ImageAreaUC.ImageInfo imageArea = new ImageAreaUC.ImageInfo();          //!<画像メッセージ情報
            ControllerNumberInfo controllerNumberInfo = new ControllerNumberInfo();     //!<カメラコントローラ情報(DBアクセス)

            // If the controller number lookup fails, the method skips everything and only releases
            // the lookup object and restores the cursor.
            if (controllerNumberInfo.GetControllerCameraInfo(e.Number, out cameraModel) == (int)Constant.returnKey.RET_SUCCESS)
            {
                // The camera must be in the logged-on user's Live partition; otherwise the request
                // is ignored silently.
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)Constant.PartitionID.Live, cameraModel.CameraId))
                {
                    //エッジの再生位置などを記憶
                    this._cu950ControllerEventManager.DisposeDataMode = true;

                    // The timer is stopped before the area data is rewritten below.
                    StopControlTimer();

                    if (StopElseImageArea != null)
                    {
                        StopElseImageArea();         
                    }

                    //2012/02/22 WPF_BSSエッジ対応 GroupIdの初期化:Start
                    allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                    // Both group IDs are reset to `"0"` on the receivers, and `_lastGroupID` is
                    // reset to match.
                    allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                    _lastGroupID = 0;
                    //2012/02/22 WPF_BSSエッジ対応 GroupIdの初期化:End

                    if ( (iaPlayState != ImageAreaUC.PlayStateType.Stop) && (SettingData.Instance.PlayContiniue == true) )
                    {
                        // 現在時刻を記憶
                        allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero);
                        // When playback is active and continued play is enabled, the current play
                        // time and status are requested now, before the areas are torn down. The
                        // same condition is checked again before `PlayContinue` runs.
                        allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);
                    }
					
                    // カメラコントローラ情報(DB)にて参照したカメラは排他チェックを発行する
                    equipmentModel = null;
                    EquipmentInfo equipment = new EquipmentInfo();
                    // The equipment record for the camera's equipment ID is read, and the lookup
                    // object is disposed straight after.
                    equipment.GetEquipmentInfo(cameraModel.EquipmentId, out equipmentModel);
                    equipment.Dispose();
                    equipment = null;


                    // `imageArea` is a local copy used later only for the operation log's
                    // equipment and camera IDs; the displayed area data is filled separately
                    // below.
                    imageArea.equipmentID = equipmentModel.EquipmentId;
                    imageArea.equipmentName = equipmentModel.EquipmentName;
                    imageArea.equipmentType = equipmentModel.EquipmentType;
                    imageArea.cameraID = cameraModel.CameraId;
                    imageArea.cameraCH = cameraModel.ChannelId;
                    imageArea.cameraName = cameraModel.CameraName;
                    imageArea.type = COMMAND_TYPE_LIVE;
                    imageArea.iconType = EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, "IconType");

                    //参照したカメラを左上の１番目に配送するため０を入れる
                    this.SelectAreaNo = 0;

                    int areaMod = (Int32)ImageAreaUC.AreaModeType.FullScreenMode;     // 1表示を上限とする
                    int areaNo = 0;                             // 送られる領域は常に１オンリー
                    // The start condition reads `<FullScreenMode value>,0,<equipment id>,<camera
                    // id>,`, with a trailing comma for an empty last field; equipment 12 and
                    // camera 34 give `<mode>,0,12,34,`.
                    string strStartCondition = "";
                    strStartCondition = areaMod.ToString("d");
                    strStartCondition += ",";
                    strStartCondition += areaNo.ToString("d");
                    strStartCondition += ",";
                    strStartCondition += equipmentModel.EquipmentId.ToString("d");
                    strStartCondition += ",";
                    strStartCondition += cameraModel.CameraId.ToString("d");
                    strStartCondition += ",";
                    strStartCondition += "";
                    strStartCondition = (string.IsNullOrEmpty(strStartCondition) == true) ? "" : strStartCondition;

                    //ＪＳＢ無効メッセージを飛ばす
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                    //全画像の停止命令を送る
                    // 画面の停止を端的に表現する方法
                    allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero); 

                    // ＩＰに8領域の情報を配送 ここで１そのままで切り替え
                    // 領域の配送条件確立
                    this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;

                    //分割変更
                    liveMainFormIP_resize();
                    // Here `PrevAreaMode` is set after the resize, so it records the one-area mode
                    // that is now in effect.
                    this.PrevAreaMode = iaAreaMode;

                    // The start condition goes out after the layout change, so it refers to area 0
                    // of the one-area layout.
                    allIP_SendMessageString(WMP_CAM_SELECT_0, strStartCondition);

                    //６４領域全てのイメージ情報を更新してしまっている。
                    for (int i = 0; i < SIXTY_FOUR_SCREEN ; i++)              //  WPF版から変更
                    {
                        // Only area 0 receives the selected camera; every other of the 64 entries
                        // is reset to the no-equipment marker, with empty names and zero IDs.
                        if (i == areaNo)
                        {
                            // 配送するイメージの情報を変更
                            Camera dbCamera = new Camera();
                            CameraModel dbInfoCamera = null;
                            // Name and type are re-read through `GetEquipmentName`,
                            // `GetEquipmentType` and `GetCameraName` instead of being copied from
                            // the models fetched above.
                            this.iaAreaImageData[i].imageInfo.equipmentID = equipmentModel.EquipmentId;
                            this.iaAreaImageData[i].imageInfo.equipmentName = this.GetEquipmentName(equipmentModel.EquipmentId);
                            this.iaAreaImageData[i].imageInfo.equipmentType = this.GetEquipmentType(equipmentModel.EquipmentId);
                            this.iaAreaImageData[i].imageInfo.cameraID = cameraModel.CameraId;
                            this.iaAreaImageData[i].imageInfo.cameraCH = cameraModel.ChannelId;
                            this.iaAreaImageData[i].imageInfo.cameraName = this.GetCameraName(cameraModel.CameraId);
                            this.iaAreaImageData[i].imageInfo.type = COMMAND_TYPE_LIVE;
                            // Indexed with `areaNo`, which equals `i` inside this branch, so the
                            // same entry is updated.
                            this.iaAreaImageData[areaNo].imageInfo.additionImageInfo.alarmMessage = "";
                            // Defaults to 0. It is replaced by the camera's database `GetTarget`
                            // only when the equipment is not the no-equipment marker and the
                            // camera lookup succeeds.
                            this.iaAreaImageData[i].imageInfo.getTarget = 0; //0:Live, 1:Report
                            // The no-equipment marker gets an empty icon type and skips the
                            // database camera lookup.
                            if (equipmentModel.EquipmentId == ((int)Constant.SpecialEquipmentID.NONE))
                            {
                                this.iaAreaImageData[i].imageInfo.iconType = "";
                            }
                            else
                            {
                                this.iaAreaImageData[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, "IconType");
                                if (dbCamera.GetCameraInfo(this.iaAreaImageData[i].imageInfo.cameraID, out dbInfoCamera) == (int)Constant.returnKey.RET_SUCCESS)
                                {
                                    this.iaAreaImageData[i].imageInfo.getTarget = dbInfoCamera.GetTarget;
                                }
                            }

                            // ＤＢの解放
                            dbCamera.Dispose();
                            // The camera database object is released on every pass through area 0,
                            // whether or not the lookup succeeded.
                            dbCamera = null;
                        }
                        else
                        {
                            this.iaAreaImageData[i].imageInfo.equipmentID = ((int)Constant.SpecialEquipmentID.NONE); 
                            this.iaAreaImageData[i].imageInfo.equipmentName = "";
                            this.iaAreaImageData[i].imageInfo.equipmentType = 0;
                            this.iaAreaImageData[i].imageInfo.cameraID = 0;
                            this.iaAreaImageData[i].imageInfo.cameraCH = 0;
                            this.iaAreaImageData[i].imageInfo.cameraName = "";
                            this.iaAreaImageData[i].imageInfo.type = COMMAND_TYPE_LIVE;
                            this.iaAreaImageData[i].imageInfo.additionImageInfo.alarmMessage = "";
                            this.iaAreaImageData[i].imageInfo.iconType = "";
                            this.iaAreaImageData[i].imageInfo.getTarget = 0; //0:Live, 1:Report
                        }
                    }

                    // WPF_再生継続
                    if ((iaPlayState != ImageAreaUC.PlayStateType.Stop) && (SettingData.Instance.PlayContiniue == true))
                    {
                        // Playback resumes only under the same condition that captured the play
                        // time earlier; otherwise the state becomes `Live`.
                        PlayContinue();
                    }
                    else
                    {
                        // 画像停止 → 画像開始
                        this.iaPlayState = ImageAreaUC.PlayStateType.Live;
                    }
                    // Images are re-enabled only after the area data and play state are final.
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero); 

                    // 画像表示が下線より上にあるためイメージ名の表示が隠れてしまう
                    popupMsgSendToBack();
                    // 各領域での該当時間画像を表示命令を送る
                    allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this.iaProcNumber, IntPtr.Zero); 
                    // The popup is sent behind the images for the refresh, then brought back to
                    // the front.
                    popupMsgBringToFront();
                    //動作ログ
                    this.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON"
                                                    , imageArea.equipmentID     // 装置ID
                                                    , imageArea.cameraID        // カメラID
                                                   );
                    // Stop and Live set the mode to Live, and Play sets it to Play.
                    if (this.iaPlayState == ImageAreaUC.PlayStateType.Stop || this.iaPlayState == ImageAreaUC.PlayStateType.Live)
                    {
                        // `Stop` and `Live` both map to `Live`, and `Play` maps to `Play`; any
                        // other state, such as `PlaySD`, leaves `_fullScreenMode` as it was.
                        this._fullScreenMode = FullScreenModeType.Live;
                    }
                    else if (this.iaPlayState == ImageAreaUC.PlayStateType.Play)
                    {
                        this._fullScreenMode = FullScreenModeType.Play;
                    }

                    // オプション対応（エンハンスオプションの有効・無効）
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MeetMediaENHANCE))
                    {
                        // `iaAreaMode` was set to `OneMode` above, so unless a call in between
                        // changed it, enhancement is enabled here.
                        if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            this.ChangeEnhancementEnable(true, iaAreaMode);
                        }
                        else
                        {
                            this.ChangeEnhancementEnable(false, iaAreaMode);  // 機能キー(Log_074対応による再)
                        }
                    }
                    // Cleared only on the successful selection path, after every message and mode
                    // update.
                    this._cu950ControllerEventManager.DisposeDataMode = false;
                }
            }

            // The controller lookup object is released on both the success and the ignored paths.
            controllerNumberInfo.Dispose();
            controllerNumberInfo = null;

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region 戻る/進む
        /// <summary>
        /// 選択しているカメラ情報を取得する
        /// </summary>
        /// <param name="sender">オブジェクト参照</param>
        /// <param name="e">イベントデータ</param>
        public void CuController_CameraSwitching(Object sender, Cu950KeyEventArgs e)
        {
            // Switches the full-screen live view to the next or previous registered camera,
            // starting from the camera shown in `SelectAreaNo`.
            try
            {
                _cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                CameraModel cameraModel;           //!<カメラインスタンス(DBより取得)
                EquipmentModel equipmentModel = null;       //!<装置インスタンス(DBより取得)
                ControllerNumberInfo controllerNumberInfo = new ControllerNumberInfo();     //!<カメラコントローラ情報(DBアクセス)

                // `e.Number` is only an initial value; both branches replace it with the result of
                // a search.
                int camNum = e.Number;
                // `CAMERA_UP` searches forward through the controller collection, and any other
                // code searches in reverse.
                if (e.Code == Constant.Cu950ButtonDefinition.CAMERA_UP) //戻る
                {
                    camNum = ControllerCollection.Instance.Search(iaAreaImageData[this.SelectAreaNo].imageInfo.cameraID, ControllerCollection.SearchDirection.Forward);
                }
                else
                {
                    camNum = ControllerCollection.Instance.Search(iaAreaImageData[this.SelectAreaNo].imageInfo.cameraID, ControllerCollection.SearchDirection.Reverse);
                }

                // If no camera is registered under the found number, nothing is shown or logged.
                if (controllerNumberInfo.GetControllerCameraInfo(camNum, out cameraModel) == (int)Constant.returnKey.RET_SUCCESS)
                {
                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)Constant.PartitionID.Live, cameraModel.CameraId))
                    {

                        // Unlike `CuController_CameraSelect`, this path neither stops the control
                        // timer nor resets group IDs before starting live view.
                        if (StopElseImageArea != null)
                        {
                            StopElseImageArea();         
                        }

                        // カメラコントローラ情報(DB)にて参照したカメラは排他チェックを発行する
                        equipmentModel = null;
                        EquipmentInfo equipment = new EquipmentInfo();
                        equipment.GetEquipmentInfo(cameraModel.EquipmentId, out equipmentModel);
                        equipment.Dispose();
                        equipment = null;
                        // `StartLive` receives the IDs, type and names from the fetched models and
                        // handles the area update itself.
                        StartLive(cameraModel.CameraId, cameraModel.ChannelId, equipmentModel.EquipmentId, equipmentModel.EquipmentType, equipmentModel.EquipmentName, cameraModel.CameraName);

                        // 画像表示が下線より上にあるためイメージ名の表示が隠れてしまう
                        popupMsgSendToBack();
                        // 各領域での該当時間画像を表示命令を送る
                        allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this.iaProcNumber, IntPtr.Zero); 
                        // The same popup order as in camera select keeps the popup in front after
                        // the area refresh.
                        popupMsgBringToFront();

                        //動作ログ
                        this.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON"
                                                        , equipmentModel.EquipmentId     // 装置ID
                                                        , cameraModel.CameraId        // カメラID
                                                       );
                        // Always set to `Live` here, because switching always starts live view.
                        this._fullScreenMode = FullScreenModeType.Live;

                        // オプション対応（エンハンスオプションの有効・無効）
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MeetMediaENHANCE))
                        {
                            // With the enhancement option licensed, enhancement is enabled in
                            // one-area mode and disabled in any split mode.
                            if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                            {
                                this.ChangeEnhancementEnable(true, iaAreaMode); // 機能キー(Log_074対応による再)
                            }
                            else
                            {
                                this.ChangeEnhancementEnable(false, iaAreaMode);  // 機能キー(Log_074対応による再)
                            }
                        }                        
                    }
                }
                // The lookup object is released inside `try`, after both the success and the
                // ignored paths.
                controllerNumberInfo.Dispose();
                controllerNumberInfo = null;
            }
            catch
            {
                // TopControllerからスルー
                throw;
            }
            finally
            {
                // Restores the cursor and controller flag on every path, including a rethrown
                // exception.
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
        #endregion

    }
}
