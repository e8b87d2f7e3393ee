/*
 * Handles clicks on the main form's playback controls: play, stop, pause, skip, jump, frame
 * stepping, speed change, fast play and reverse play. It also handles the camera text input,
 * manual alarm and record start buttons. Most transport handlers take one of three paths. Off Live
 * they send a recorder command through allIP_SendMessage. When the selected area is NWHDDRec in
 * PlaySD, they instead send a string built by EdgeCommonManager through allIP_SendMessageString.
 * In Live they forward to _aeSearchForPos or a POS jump method when _isPOSSearchMonitorDisplay is
 * set. Many handlers clear _cu950ControllerEventManager.JudgmentFlag and show a wait cursor while
 * the command goes out, restore both in a finally block, and then write an operation log entry;
 * the form fields _playState, _selectArea and _areaInfo drive every mode check.
 */
using System;
using System.Windows.Forms;
using System.Timers;              //ソケット通信のタイムアウト後の処理用（2009/01/09）追加
using System.Xml.Serialization;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Text;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MainFormクラス
    /// </summary>
    public partial class MainForm : Form
    {
        #region    タイムラインの表示及び時刻セット

        /// <summary>
        /// 逆順ｽｷｯﾌﾟｺﾝﾄﾛｰﾙの動作をクリックしたときに発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picReverseSkip_MouseClick(object sender, MouseEventArgs e)
        {
            // A null e counts as a left click, so code can invoke this handler directly with null
            // arguments, as picRecordingStart_MouseClick does with picSDRecordingStart_MouseClick;
            // right and middle clicks do nothing.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Skipping only applies off Live. In Live the click is passed to the POS search
                // monitor when it is displayed; otherwise it is ignored.
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    // The debug trace is written only once the state check has passed, so ignored
                    // clicks in Live leave no trace here.
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picReverseSkip_MouseClick()");
                    try
                    {
                        // JudgmentFlag stays false while the command is issued and is set back to
                        // true in the finally block, so an exception from the send or from the log
                        // writer still restores it.
                        this._cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        // The edge path needs both conditions together: PlaySD state and NWHDDRec
                        // equipment in the selected area. Any other combination, including PlaySD
                        // with other equipment, falls to the plain HDD back-skip command.
                        // _selectArea must be a valid index into _areaInfo here, or the indexer
                        // throws before any message is sent.
                        if (this._playState == ImageAreaUC.PlayStateType.PlaySD
                                && this._areaInfo[this._selectArea].imageInfo.equipmentType == EquipmentCreator.EquipmentType.NWHDDRec)
                        {
                            //エッジの逆順ｽｷｯﾌﾟ
                            this.allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, System.IntPtr.Zero);
                            // The WM_MAIN_P_GET_PLAYTIME send just above comes before this read of
                            // _playTime.Gmt, so the previous time is looked up from whatever
                            // _playTime holds after that call returns.
                            DateTime setDateTime;
                            // GetPrevDateTime reports through its return value whether an earlier
                            // time was found. When it returns false, no control message is sent,
                            // but the operation log below is still written for the click.
                            if (EdgeCommonManager.Instance.GetPrevDateTime(this._playTime.Gmt, out setDateTime))
                            {
                                // The found time is wrapped in AsDateTime and passed with
                                // POS_REVERSE_SKIP, the literal -1 and the cboSDJumpInterval index
                                // to build the control string for the selected area.
                                AsDateTime asDateTimeNowSet = new AsDateTime(setDateTime); 
                                this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                    Logic.Equipments.Common.EdgeCommonManager.Instance
                                    .GetCameraSDPlayControlMessage(this._selectArea, Logic.Equipments.Common.EdgeCommonManager.CameraSDPalyModeType.POS_REVERSE_SKIP, -1, this.cboSDJumpInterval.SelectedIndex, asDateTimeNowSet));
                            }
                        }
                        else
                        {
                            // Non-edge recorders get a single back-skip HDD command with a zero
                            // pointer argument; no time lookup is involved.
                            this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_BACK_SKIP, System.IntPtr.Zero);
                        }
                        // Logging runs after either branch, so it happens even when the edge
                        // branch found no previous time and sent nothing.
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // The cursor and JudgmentFlag are restored on both normal and exceptional
                        // exit.
                        this.Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // Reached only in Live with the POS search monitor shown; the search control
                    // receives null sender and arguments.
                    this._aeSearchForPos.ReverseSkip(null, null);
                }
            }
        }

        /// <summary>
        /// 逆再生ボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">クリックイベント情報を含むMouseEventArgs</param>
        private void picReversePlay_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Reverse play is ignored in Live unless the POS search monitor is displayed.
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picReversePlay_MouseClick()");
                    //エッジは無効
                    if (this._playState == ImageAreaUC.PlayStateType.PlaySD
                            && this._areaInfo[this._selectArea].imageInfo.equipmentType == EquipmentCreator.EquipmentType.NWHDDRec)
                    {
                        // Reverse play has no edge variant, so in PlaySD with NWHDDRec the click
                        // returns at once: no cursor change, no command and no operation log.
                        return;
                    }

                    //PCモニタ-運動検知モードチェック処理
                    if (this._pcMorCheckFlag == true)
                    {
                        // When _pcMorCheckFlag is set and JudgeAllLiveIPPCMORMode returns true, an
                        // error message is shown and the handler returns before the digital PTZ
                        // change and before any command.
                        if (this.JudgeAllLiveIPPCMORMode() == true)
                        {
                            //全画面IPカメラでPC-MOR検知モードが選択されている場合のエラーメッセージ表示処理
                            this.PCMORErrorMassageDisplay();
                            return;
                        }
                    }

                    //機能拡張ライセンスが有効の場合、かつ 画像拡大属性、デジタルPTZで画像ずれ補正を選択している場合、ライブ画像にデジタルPTZ機能をON
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL_PTZ))
                    {
                        // Trick-play handlers pass false here, while picPlay and picStop pass
                        // true. The call is made only when ConstantManager.OptionList contains
                        // DIGITAL_PTZ. It sits outside the try block, so it runs before the wait
                        // cursor appears and is not covered by the finally.
                        ChangeEnhancementEnable(false, this._areaMode);
                    }

                    // Unlike the skip, jump and frame handlers, reverse play does not clear
                    // JudgmentFlag around its command.
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Only the HDD back-play command is sent here; with the edge case already
                        // rejected above, there is no edge branch.
                        this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_BACK_PLAY, System.IntPtr.Zero);
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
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
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // Live with the POS monitor shown delegates to the search control's reverse
                    // play.
                    this._aeSearchForPos.ReversePlay(null, null);
                }
            }
        }

        /// <summary>
        /// 再生モードで、再生動作再開 （再生スピードをノーマルスピードへ変更）
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        public void picPlay_MouseClick(object sender, MouseEventArgs e)
        {
            // Play has no Live check, because play is also how the form leaves Live; the handler
            // therefore runs in every play state.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picPlay_MouseClick()");
                try
                {
                    //本画像のCU950イベントを止める
                    this._cu950ControllerEventManager.DisposeDataMode = true;
                    // DisposeDataMode is set true just above, and StopControlTimer runs inside the
                    // try. The POS early return, the normal path and any exception all pass
                    // through the finally, which sets DisposeDataMode back to false and
                    // JudgmentFlag to true.
                    this.StopControlTimer();

                    //APS-DBのイベント一覧検索実行中の場合は再生ボタンが押されてもカメラのコントロールは実行しない
                    if (this._isPOSSearchMonitorDisplay)
                    {
                        // With the POS search monitor shown, play goes only to _aeSearchForPos: no
                        // camera control, area rearrangement or logging happens, though the
                        // finally block still runs.
                        this._aeSearchForPos.Play(null, null);
                        return;
                    }

                    //機能拡張ライセンスが有効の場合、かつ 画像拡大属性、デジタルPTZで画像ずれ補正を選択している場合、ライブ画像にデジタルPTZ機能をON
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL_PTZ))
                    {
                        // Play passes true, the opposite of the trick-play handlers, and again
                        // only when DIGITAL_PTZ is licensed.
                        ChangeEnhancementEnable(true, this._areaMode);
                    }

                    //ジョグダイヤルボタンの値をもとに戻す。
                    StopImageAreaReportEntry();

                    //マルチビジョンモードが「25」、「36」、「49」、「64」のとき
                    if (this._areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode
                            || this._areaMode == ImageAreaUC.AreaModeType.ThirtySixMode
                            || this._areaMode == ImageAreaUC.AreaModeType.FortyNineMode
                            || this._areaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                    {
                        // 全エリア画像表示OFF
                        this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, System.IntPtr.Zero);

                        //マルチビジョンモードを16分割にし、並べ替えも実施する為、画像表示OFFの後、モード変更のメソッドにて
                        //16分割のサイズ変更、16エリアで表示させる対象のレングス更新まで実行
                        this._areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        // The mode is set to SixteenMode before these three calls, which run in
                        // order: resize the layout, let selectAreaNoCheck rewrite _selectArea
                        // through ref to fit the new mode, then update the areas for that mode.
                        // The string built below reads the adjusted _selectArea, so this order
                        // matters.
                        this.liveMainFormIP_resize();
                        this.selectAreaNoCheck(this._areaMode, ref this._selectArea);
                        this.ChangeRaiseNumberOfArea(this._areaMode);

                        //画像領域表示情報の領域インデックスの並べ替えをして、ODBCエントリ処理起動時に渡す画像表示群を作る。
                        String areaSection = "";
                        // Concatenates imageInfoToString output for each of the MAX_AREA areas
                        // from _areaInfo, then appends the tagged mode and selection. For example,
                        // with _selectArea at 2 after the check, the tail reads "AreaMode:", the
                        // integer value of SixteenMode, ":AreaMode", then
                        // "SelectArea:2:SelectArea".
                        for (Int32 i = 0; i < MAX_AREA; i++)
                        {
                            areaSection += this.imageInfoToString(i, this._areaInfo);
                        }

                        areaSection += "AreaMode:";
                        // The mode is written as its integer enum value, not its name, so the
                        // receiver must parse it as a number.
                        areaSection += ((Int32)this._areaMode).ToString();
                        areaSection += ":AreaMode";
                        areaSection += "SelectArea:";
                        areaSection += this._selectArea.ToString();
                        areaSection += ":SelectArea";

                        // タイマー止める前に送っておく
                        this.WaitMutex(m_MutexMessage, -1);
                        // The stop-all message and the image-info string are sent back to back
                        // while m_MutexMessage is held, so no other holder of that mutex can
                        // interleave a message between them. The -1 is passed to WaitMutex as is.
                        this.allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, System.IntPtr.Zero);
                        this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, areaSection);
                        this.ReleaseMutex(m_MutexMessage);

                        // imageArea_AreaClick runs only in this rearrangement branch, after the
                        // new 16-area layout has been sent.
                        this.imageArea_AreaClick();          //IP機器からLiveData取得の為
                    }

                    // JudgmentFlag is cleared only after the POS return and the area
                    // rearrangement, but the finally block sets it to true on every exit path.
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    // 再生ボタンを押して、カメラ、それに付随するキューのクリア （操作優先度考慮して）
                    this._cu950ControllerEventManager.Clear();

                    // The non-edge path is taken unless both PlaySD and NWHDDRec hold. Within it,
                    // Live becomes Play. Other non-Live states keep their value. The start-play
                    // command is then sent before the area-image-on message.
                    if (this._playState != ImageAreaUC.PlayStateType.PlaySD
                        || this._areaInfo[this._selectArea].imageInfo.equipmentType != EquipmentCreator.EquipmentType.NWHDDRec)
                    {
                        //この時点で、まだライブ状態ならば再生状態へ
                        if (this._playState == ImageAreaUC.PlayStateType.Live)
                        {
                            // This is the only place in these handlers that moves the state from
                            // Live into Play.
                            this._playState = ImageAreaUC.PlayStateType.Play;
                        }
                        // カメラ制御メッセージ通知（カメラ通信キューに入れ、間接的に制御）
                        this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_START_PLAY, System.IntPtr.Zero);
                        // 表示エリア１全て画像表示
                        this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, System.IntPtr.Zero);
                    }
                    else
                    {
                        //eStorageまたは、NW-HDDレコーダのSD再生
                        this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                            Logic.Equipments.Common.EdgeCommonManager.Instance
                            .GetCameraSDPlayControlMessage(this._selectArea, Logic.Equipments.Common.EdgeCommonManager.CameraSDPalyModeType.PLAY));
                    }


                    // Both the play log and the _goToDate flag depend on _outputAplLogFlg; when it
                    // is false, this handler logs nothing. _goToDate is set only when the state is
                    // Play at this point, which includes the Live-to-Play switch just made. It is
                    // not cleared anywhere in this handler.
                    if (this._outputAplLogFlg == true)
                    {
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
                        //「再生の実施により、本画像画面より、APSの時刻が変わる場合は、カメラの操作ログを出力する。
                        //デジタルPTZ追加対応  2013/3/9  デジタルPTZ復帰により、再生状態の場合、トリガダイアログが出ない為、操作ログ関連追加
                        if (this._playState == ImageAreaUC.PlayStateType.Play)
                        {
                            //OperationLogWriter()に移植済み操作ログ出力されないのを回避
                            this._goToDate = true;
                        }
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Restores the cursor and re-enables both controller-manager flags, in this
                    // order, whichever way the try block was left.
                    this.Cursor = Cursors.Default;
                    //本画像のCU950イベントの停止を解除
                    this._cu950ControllerEventManager.DisposeDataMode = false;
                    this._cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        /// <summary>
        /// スキップボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picSkip_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Forward skip mirrors picReverseSkip_MouseClick, using GetNextDateTime and
                // POS_SKIP in place of the reverse calls.
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picSkip_MouseClick()");
                    try
                    {
                        // JudgmentFlag is held false for the command and logging, and reset in the
                        // finally block.
                        this._cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        if (this._playState == ImageAreaUC.PlayStateType.PlaySD
                                && this._areaInfo[this._selectArea].imageInfo.equipmentType == EquipmentCreator.EquipmentType.NWHDDRec)
                        {
                            //エッジのスキップ
                            this.allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, System.IntPtr.Zero);
                            DateTime setDateTime;
                            // As in reverse skip, the play time is refreshed by the send just
                            // above before this read. When no next time is found, nothing is sent
                            // but the click is still logged.
                            if (EdgeCommonManager.Instance.GetNextDateTime(this._playTime.Gmt, out setDateTime))
                            {
                                // The next time found, wrapped in AsDateTime, is passed with
                                // POS_SKIP, the literal -1 and the SD jump interval index.
                                AsDateTime asDateTimeNowSet = new AsDateTime(setDateTime);
                                this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                    Logic.Equipments.Common.EdgeCommonManager.Instance.
                                    GetCameraSDPlayControlMessage(this._selectArea, Logic.Equipments.Common.EdgeCommonManager.CameraSDPalyModeType.POS_SKIP, -1, this.cboSDJumpInterval.SelectedIndex, asDateTimeNowSet));
                            }
                        }
                        else
                        {
                            // Non-edge recorders receive a plain HDD skip command with no time
                            // argument.
                            this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_SKIP, System.IntPtr.Zero);
                        }
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // Live with the POS monitor shown delegates to the search control's skip.
                    this._aeSearchForPos.Skip(null, null);
                }
            }
        }

        /// <summary>
        /// 早送りボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        public void picHighSpeedPlay_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Fast play is ignored in Live unless the POS search monitor is displayed.
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picHighSpeedPlay_MouseClick()");

                    //PCモニタ-運動検知モードチェック処理
                    if (this._pcMorCheckFlag == true)
                    {
                        // The same PC-MOR guard as reverse play: when it fires, the handler
                        // returns before the digital PTZ change or any command.
                        if (this.JudgeAllLiveIPPCMORMode() == true)
                        {
                            //全画面IPカメラでPC-MOR検知モードが選択されている場合のエラーメッセージ表示処理
                            this.PCMORErrorMassageDisplay();
                            return;
                        }
                    }

                    //機能拡張ライセンスが有効の場合、かつ 画像拡大属性、デジタルPTZで画像ずれ補正を選択している場合、ライブ画像にデジタルPTZ機能をON
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL_PTZ))
                    {
                        ChangeEnhancementEnable(false, this._areaMode);
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Unlike reverse play, fast play has an edge variant: PlaySD with NWHDDRec
                        // sends FAST_PLAY through EdgeCommonManager, and everything else gets the
                        // HDD fast-play command. JudgmentFlag is not touched in this handler.
                        if (this._playState != ImageAreaUC.PlayStateType.PlaySD
                            || this._areaInfo[this._selectArea].imageInfo.equipmentType != EquipmentCreator.EquipmentType.NWHDDRec)
                        {
                            this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_FAST_PLAY, System.IntPtr.Zero);
                        }
                        else
                        {
                            //eStorageまたはNW-HDDレコーダのSD再生
                            this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                Logic.Equipments.Common.EdgeCommonManager.Instance.
                                GetCameraSDPlayControlMessage(this._selectArea, Logic.Equipments.Common.EdgeCommonManager.CameraSDPalyModeType.FAST_PLAY));
                        }
                        // Logged after whichever branch ran.
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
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
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // Live with the POS monitor shown delegates to the search control's fast play.
                    this._aeSearchForPos.FastPlay(null, null);
                }
            }
        }

        /// <summary>
        /// 逆ジャンプボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        public void picReverseJump_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picReverseJump_MouseClick()");
                    try
                    {
                        // JudgmentFlag is held false around the jump and restored in the finally
                        // block.
                        this._cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;

                        if (this._playState != ImageAreaUC.PlayStateType.PlaySD
                            || this._areaInfo[this._selectArea].imageInfo.equipmentType != EquipmentCreator.EquipmentType.NWHDDRec)
                        {
                            // The jump interval goes out as the raw cboJumpInterval.SelectedIndex
                            // wrapped in IntPtr, not converted to a duration; when nothing is
                            // selected, the index is -1 and is passed through unchanged. The edge
                            // branch instead uses cboSDJumpInterval, a different combo box, with
                            // REVERSE_JUMP and -1.
                            this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_BACK_JUMP, new IntPtr(this.cboJumpInterval.SelectedIndex));
                        }
                        else
                        {
                            //eStorageまたはMW-HDDレコーダの再生
                            this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                Logic.Equipments.Common.EdgeCommonManager.Instance.
                                GetCameraSDPlayControlMessage(this._selectArea, Logic.Equipments.Common.EdgeCommonManager.CameraSDPalyModeType.REVERSE_JUMP, -1, this.cboSDJumpInterval.SelectedIndex));
                        }

                        // The log entry is written after either branch.
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // In Live with the POS monitor shown, the jump goes to this form's
                    // ReverseJumpForPOS rather than to _aeSearchForPos.
                    this.ReverseJumpForPOS(null, null);
                }
            }
        }

        /// <summary>
        /// 逆送りボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        public void picReverseSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picReverseSceneSending_MouseClick()");
                    //エッジは無効
                    if (this._playState == ImageAreaUC.PlayStateType.PlaySD
                            && this._areaInfo[this._selectArea].imageInfo.equipmentType == EquipmentCreator.EquipmentType.NWHDDRec)
                    {
                        // Reverse frame stepping has no edge variant, so PlaySD with NWHDDRec
                        // returns without sending, logging or changing the cursor.
                        return;
                    }

                    //PCモニタ-運動検知モードチェック処理
                    if (this._pcMorCheckFlag == true)
                    {
                        // A PC-MOR guard like the one in reverse play: it returns before the
                        // digital PTZ change. The forward frame handler has no such guard.
                        if (this.JudgeAllLiveIPPCMORMode() == true)
                        {
                            //全画面IPカメラでPC-MOR検知モードが選択されている場合のエラーメッセージ表示処理
                            this.PCMORErrorMassageDisplay();
                            return;
                        }

                    }

                    //機能拡張ライセンスが有効の場合、かつ 画像拡大属性、デジタルPTZで画像ずれ補正を選択している場合、ライブ画像にデジタルPTZ機能をON
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL_PTZ))
                    {
                        ChangeEnhancementEnable(false, this._areaMode);
                    }

                    try
                    {
                        // Both the flag and the cursor are set inside the try, so the finally
                        // block can undo them.
                        this._cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        // One HDD back-frame command per click.
                        this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_BACK_FRAME_PLAY, System.IntPtr.Zero);
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // Live with the POS monitor shown steps one frame back in the search control.
                    this._aeSearchForPos.PrevFrame(null, null);
                }
            }
        }

        /// <summary>
        /// 一時停止ボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        public void picTemporaryStop_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picTemporaryStop_MouseClick()");

                    //機能拡張ライセンスが有効の場合、かつ 画像拡大属性、デジタルPTZで画像ずれ補正を選択している場合、ライブ画像にデジタルPTZ機能をON
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL_PTZ))
                    {
                        // Pause also passes false, so it does not turn the live digital PTZ back
                        // on.
                        ChangeEnhancementEnable(false, this._areaMode);
                    }

                    try
                    {
                        this._cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;

                        // The non-edge path sends an HDD pause. PlaySD with NWHDDRec instead sends
                        // CAMERA_STOP to the edge recorder, so an edge pause is expressed as a
                        // camera stop.
                        if (this._playState != ImageAreaUC.PlayStateType.PlaySD
                                || this._areaInfo[this._selectArea].imageInfo.equipmentType != EquipmentCreator.EquipmentType.NWHDDRec)
                        {
                            this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_PAUSE, System.IntPtr.Zero);
                        }
                        else
                        {
                            //eStorageまたはMW-HDDレコーダの再生
                            this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                Logic.Equipments.Common.EdgeCommonManager.Instance.
                                GetCameraSDPlayControlMessage(this._selectArea, Logic.Equipments.Common.EdgeCommonManager.CameraSDPalyModeType.CAMERA_STOP));
                        }
                        // Logged under the shared control key after either branch.
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // Live with the POS monitor shown pauses the search control.
                    this._aeSearchForPos.Pause(null, null);
                }
            }
        }

        /// <summary>
        /// ライブ状態へ移行 （再生スピードをノーマルスピードへ変更）  （IPカメラがCU9500の場合を考慮）
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        public void picStop_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Stop does nothing in Live, and unlike the other transport handlers it has no POS
                // monitor fallback.
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picStop_MouseClick()");
                    try
                    {
                        //本画像のCU950のイベントを止める
                        this._cu950ControllerEventManager.DisposeDataMode = true;
                        // DisposeDataMode is set just above and the control timer is stopped
                        // inside the try, so both the flag and JudgmentFlag are restored by the
                        // finally even if stopping fails.
                        this.StopControlTimer();
                        
                        //機能拡張ライセンスが有効の場合、かつ 画像拡大属性、デジタルPTZで画像ずれ補正を選択している場合、ライブ画像にデジタルPTZ機能をON
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL_PTZ))
                        {
                            // Returning toward live passes true, matching picPlay.
                            ChangeEnhancementEnable(true, this._areaMode);
                        }

                        this._cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;

                        // SetDisplaySdPlayMode(NONE) runs before the branch, for both paths; the
                        // edge path calls it again after changing state.
                        this.SetDisplaySdPlayMode(SdSearchStatus.NONE);

                        // Only the edge path sets _playState directly in this handler; the other
                        // path leaves the state change to StopPlay.
                        if (this._playState != ImageAreaUC.PlayStateType.PlaySD
                                || this._areaInfo[this._selectArea].imageInfo.equipmentType != EquipmentCreator.EquipmentType.NWHDDRec)
                        {
                            // ライブ状態に戻す（停止ボタン押下のみ通信インターフェース側でキューのクリアを行う）
                            StopPlay();
                        }
                        else
                        {
                            //eStorageまたは、NW-HDDレコーダのSD再生の場合
                            this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                Logic.Equipments.Common.EdgeCommonManager.Instance
                                    .GetCameraSDPlayControlMessage(this._selectArea, Logic.Equipments.Common.EdgeCommonManager.CameraSDPalyModeType.STOP));

                            //因みに、カメラ制御の場合であれば、後から停止が必ず来るので、ここではライブへ戻す
                            this._playState = ImageAreaUC.PlayStateType.Live;
                            //画像へのイベント情報表示、AVMD情報表示のメニュー項目許可の設定
                            //「各種設定表示」が「イベントのみ」でない場合、各種設定表示のメニュー項目を表示出来るように変更
                            //3D差分イベント非表示の後の条件追加により誤ってリンクの色を青に変えてしまうのを回避する。
                            if (this.mnuEvMode.Checked == false)
                            {
                                // The two menu items are re-enabled only when mnuEvMode is
                                // unchecked; when it is checked, they keep their current Enabled
                                // state.
                                this.mnuFaceFrame.Enabled = true;
                                this.mnuAvmdInfo.Enabled = true;
                            }
                            // Repeated after the state becomes Live so that the display reflects
                            // the new state.
                            this.SetDisplaySdPlayMode(SdSearchStatus.NONE);
                        }
                        
                        // Stop logs under its own key, OPE_LOG_REP_CLICK_PLAY_STOP, rather than
                        // the shared control key.
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY_STOP", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // Restores the cursor, then clears DisposeDataMode and re-enables
                        // JudgmentFlag, matching the setup at the top of the try.
                        this.Cursor = Cursors.Default;
                        //本画像のCU950イベントの停止を解除
                        this._cu950ControllerEventManager.DisposeDataMode = false;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// 次コマ送りボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        public void picSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picSceneSending_MouseClick()");
                    //エッジは無効
                    if (this._playState == ImageAreaUC.PlayStateType.PlaySD
                            && this._areaInfo[this._selectArea].imageInfo.equipmentType == EquipmentCreator.EquipmentType.NWHDDRec)
                    {
                        // Forward frame stepping is also rejected for PlaySD with NWHDDRec,
                        // returning before any command or log.
                        return;
                    }

                    //機能拡張ライセンスが有効の場合、かつ 画像拡大属性、デジタルPTZで画像ずれ補正を選択している場合、ライブ画像にデジタルPTZ機能をON
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL_PTZ))
                    {
                        // Unlike reverse frame, there is no PC-MOR guard before this step.
                        ChangeEnhancementEnable(false, this._areaMode);
                    }

                    try
                    {
                        this._cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;
                        // One HDD frame-forward command per click, sent while JudgmentFlag is
                        // false.
                        this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_FRAME_PLAY, System.IntPtr.Zero);
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // Live with the POS monitor shown steps one frame forward in the search
                    // control.
                    this._aeSearchForPos.NextFrame(null, null);
                }
            }
        }

        /// <summary>
        /// ジャンプボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        public void picJump_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picJump_MouseClick()");
                    try
                    {
                        // JudgmentFlag is held false around the jump and reset in the finally
                        // block.
                        this._cu950ControllerEventManager.JudgmentFlag = false;
                        this.Cursor = Cursors.WaitCursor;

                        if (this._playState != ImageAreaUC.PlayStateType.PlaySD
                                || this._areaInfo[this._selectArea].imageInfo.equipmentType != EquipmentCreator.EquipmentType.NWHDDRec)
                        {
                            // As with reverse jump, the raw cboJumpInterval index, -1 when nothing
                            // is selected, travels as the pointer argument. The edge branch sends
                            // JUMP with the cboSDJumpInterval index instead.
                            this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_JUMP, new IntPtr(this.cboJumpInterval.SelectedIndex));
                        }
                        else
                        {
                            //eStorageまたはMW-HDDレコーダの再生
                            this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                                Logic.Equipments.Common.EdgeCommonManager.Instance.
                                GetCameraSDPlayControlMessage(this._selectArea, Logic.Equipments.Common.EdgeCommonManager.CameraSDPalyModeType.JUMP, -1, this.cboSDJumpInterval.SelectedIndex));
                        }
                        // Logged after either branch.
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);     //操作ログが有効かどうかはMainControl, Inputboxで判定
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // In Live with the POS monitor shown, the jump goes to this form's JumpForPOS.
                    this.JumpForPOS(null, null);
                }
            }
        }

        /// <summary>
        /// 倍速アップボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        private void picSpeedup_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Speed changes apply only off Live and have no POS fallback, so in Live the click
                // is ignored.
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picSpeedup_MouseClick()");

                    //機能拡張ライセンスが有効の場合、かつ 画像拡大属性、デジタルPTZで画像ずれ補正を選択している場合、ライブ画像にデジタルPTZ機能をON
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL_PTZ))
                    {
                        ChangeEnhancementEnable(false, this._areaMode);
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The selected area index, not an interval, is passed as the pointer
                        // argument. There is no edge branch, so PlaySD with NWHDDRec also receives
                        // the HDD speed-up command. JudgmentFlag is not touched here.
                        this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_SPEED_UP, new IntPtr(this._selectArea));
                        // The fourth logging argument is false here, unlike the transport handlers
                        // above that pass true.
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);    //操作ログが有効かどうかはMainControl, Inputboxで判定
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
            }
        }

        /// <summary>
        /// 倍速ダウンボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        private void picSpeedDown_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picSpeedDown_MouseClick()");

                    //機能拡張ライセンスが有効の場合、かつ 画像拡大属性、デジタルPTZで画像ずれ補正を選択している場合、ライブ画像にデジタルPTZ機能をON
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL_PTZ))
                    {
                        ChangeEnhancementEnable(false, this._areaMode);
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Mirrors speed-up: the selected area index is the argument, and there is
                        // no edge branch, no JudgmentFlag change and false as the last logging
                        // argument.
                        this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_SPEED_DOWN, new IntPtr(this._selectArea));
                        this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);    //操作ログが有効かどうかはMainControl, Inputboxで判定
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
            }
        }

        /// <summary>
        /// 「入力」ボタンがクリッククリックしたときに「カメラテキスト入力？」ダイアログを
        /// コンストラクタで指定した親Formの中央に表示するメソッド
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むTextEventArgs</param>
        private void picInputText_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Text input is ignored in Live. This handler sets no wait cursor and has no
                // try/finally block.
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    //本画像機器がライブでない時に「入力」ボタンがクリックされた場合
                    APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picInputText_MouseClick()");
                    // カメラテキスト取得
                    this.allIP_SendMessage(WM_MAIN_P_GET_CAMERA_TEXT, 0, System.IntPtr.Zero);
                    // The WM_MAIN_P_GET_CAMERA_TEXT send just above comes before this switch,
                    // which acts on whatever _cameraTextRet and _cameraText hold after that call.
                    switch (this._cameraTextRet)
                    {
                        case TextRet.OK:        // 正常に取れた
                            // On OK, the dialog is seeded with _cameraText, made an owned form of
                            // this window and shown modally. The new text is sent and logged only
                            // if the user confirms with OK. The dialog is disposed after either
                            // answer.
                            CommentInputDialog commentInputdialog = new CommentInputDialog(this._cameraText);
                            this.AddOwnedForm(commentInputdialog);
                            commentInputdialog.ShowDialog();
                            if (commentInputdialog.DialogResult == DialogResult.OK)
                            {
                                //カメラ制御メッセージ通知（カメラ通信キューに入れ、間接的に制御）
                                this.allIP_SendMessageString(WMP_MAIN_P_SET_CAMERA_TEXT, commentInputdialog.CameraText);
                                this.OperationLogWriterLap("OPE_LOG_REP_CLICK_TEXT", true, true, false);    //操作ログが有効かどうかはMainControl, Inputboxで判定
                            }
                            commentInputdialog.Dispose();
                            break;
                        // DISC shows an informational box whose text and title come from _mainRM
                        // resources; nothing is sent.
                        case TextRet.DISC:      // ディスク非搭載
                            // 「カメラテキスト入力？」ボタンがクリックされたら
                            // 「HDDTEXT未記録です」ﾒｯｾｰｼﾞﾎﾞｯｸｽを表示
                            MessageBox.Show
                                (
                                    this._mainRM.GetString("MF_MSG_HDDTEXT_STOP"),          //HDDTEXT未記録です
                                    this._mainRM.GetString("MF_MSG_HDDTEXT_STOP_TITLE"),    //「HDD」も他の言語への翻訳対象と決定したので、翻訳文字配置に対応しやすくする為、タイトル行を更新8/28
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1,
                                    0
                                );
                            break;
                        // MEDIA_NG and NG share one empty case, and the default case is empty too,
                        // so these results and any other value end the click silently.
                        case TextRet.MEDIA_NG:  // メディア未挿入
                        case TextRet.NG:        // 異常発生
                            // 「カメラテキスト入力？」ボタンがクリックされたら何もしない（スルー）
                            break;
                        default:
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// 「手動通報」ボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        private void picManualAlarm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Manual alarm has no play-state check, so it is sent in Live as well;
                // JudgmentFlag is not changed.
                APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picManualAlarm_MouseClick()");
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // One alarm message with zero arguments, followed by a log entry; the finally
                    // block restores the cursor.
                    this.allIP_SendMessage(WM_MAIN_P_MANUAL_ALARM, 0, System.IntPtr.Zero);
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_MANUAL_ALARM", true, true, false);    //操作ログが有効かどうかはMainControl, Inputboxで判定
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
        }

        /// <summary>
        /// インターバルのテキストを時間に変換します。
        /// </summary>
        /// <param name="index">インターバルのインデックス</param>
        /// <returns>時間</returns>
        private TimeSpan ChangesCboJumpIntervalTextIntoTime(Int32 index)
        {
            // Maps a jump interval index to a duration: 0 gives 30 s, 1 gives 1 min, 2 gives 5
            // min, 3 gives 10 min, 4 gives 30 min and 5 gives 60 min. TimeSpan normalizes 60
            // minutes to one hour. Any other index, including -1 from an empty selection, gives a
            // zero TimeSpan. For example, index 3 builds new TimeSpan(0, 10, 0), which is 600
            // seconds.
            TimeSpan retVal;
            switch (index)
            {
                case 0:
                    retVal = new TimeSpan(0, 0, 30);
                    break;
                case 1:
                    retVal = new TimeSpan(0, 1, 0);
                    break;
                case 2:
                    retVal = new TimeSpan(0, 5, 0);
                    break;
                case 3:
                    retVal = new TimeSpan(0, 10, 0);
                    break;
                case 4:
                    retVal = new TimeSpan(0, 30, 0);
                    break;
                case 5:
                    retVal = new TimeSpan(0, 60, 0);
                    break;
                default:
                    retVal = new TimeSpan(0, 0, 0);
                    break;
            }
            return retVal;
        }    
        #endregion  //タイムラインの表示及び時刻セット

        #region   「RECスタート」、「RECストップ」ボタンのクリックイベント

        /// <summary>
        /// 「RECスタート」ボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">Clickイベント情報を含むMouseEventArgs</param>
        public void picRecordingStart_MouseClick(object sender, MouseEventArgs e)
        {
            // Record start has no play-state check, so it runs in Live as well.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "picRecordingStart_MouseClick()");
                // A try/finally without catch: exceptions propagate after the cursor and
                // JudgmentFlag are restored.
                try
                {
                    // The flag is cleared before the equipment check, so it is also false while
                    // picSDRecordingStart_MouseClick runs on the NWHDDRec path.
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    // For equipment other than NWHDDRec, the REC-start log is written before the
                    // record command, the reverse of the playback handlers' order. NWHDDRec hands
                    // the whole action to picSDRecordingStart_MouseClick with null arguments,
                    // which that handler's null check accepts as a click, while the wait cursor is
                    // still shown.
                    if (this._areaInfo[this._selectArea].imageInfo.equipmentType != EquipmentCreator.EquipmentType.NWHDDRec)
                    {
                        this.OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START");
                        this.allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_RECORD_START, System.IntPtr.Zero);
                    }
                    else
                    {
                        //NW-HDDレコーダの場合
                        this.picSDRecordingStart_MouseClick(null, null);                        
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    this._cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }        
        #endregion
    }
}
