/*
 * Part of the live image area control: it turns viewer actions into device commands for the video
 * controls it hosts. Those actions are batch playback, speed steps, camera text, recording,
 * optical zoom, the cipher key, electronic zoom by wheel and click, and the cropping layout. Most
 * methods find the area's video control or equipment ID and skip when the camera or equipment ID
 * is 0. They then ask EquipmentManager or CommandManager for a named command and act only when its
 * status is OK. Zoom methods check the area's fish-eye modes first and, for crop decoding, zoom
 * locally and drive the fish-eye PTZ timer instead of the camera. State shared here includes
 * PlayStreamType, _playState, _fishEyeCropNumber, the zoom timer fields and CroppingComponent's
 * cropping mode.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using LogLevel = Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel;

//***********************************20150401 Add - start
//***********************************20150401 Add - end

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// LM_映像ライブエリアUC
    /// </summary>
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region メソッド

        #region 再生・停止制御

        /// <summary>
        /// 再生・停止制御の一括処理
        /// </summary>
        /// <param name="playCommand">再生制御種類</param>
        private void ExecutivePlayCommand(PlayCommand playCommand)
        {
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "ExecutivePlayCommand() Start");

            // The same playback command goes to every video control group. Each group gets its own
            // play command, looked up through CommandManager by that group's equipment ID. A group
            // whose query status is not OK is skipped with no error, and the loop moves on.
            List<VideoCtrs> videoCtrList = GetVideoCtrList();

            foreach (VideoCtrs videoCtr in videoCtrList)
            {
                //再生インスタンス取得
                QueryCommandParameter queryCmdParameter = new QueryCommandParameter();
                queryCmdParameter.EquipmentId = videoCtr.EquipmentId;
                // Each query builds a fresh parameter that holds only the equipment ID. The
                // returned play object then drives every control in the group at once, because
                // each call below receives the group's whole control list as an array.
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCmdParameter);
                if (cmdInfo.CommandStatus == CommandStatus.OK)
                {
                    IPlay play = (IPlay)cmdInfo.Command;
                    //【ASR-0004_ASR-0053共通対策】Panomorph&魚眼同時デコード変更対応 再生コマンド実行前の魚眼情報によるCROP情報設定
                    foreach (IVideoActiveX tmpIVideoActiveX in videoCtr.iVideoActiveX)
                    {
                        // The fish-eye crop settings are applied to each control before the
                        // command runs. This step sits outside the switch, so it runs for every
                        // command value, including Pause, StopPlay and values that reach the
                        // default case.
                        SetFishEyeCropBeforeStartLive(tmpIVideoActiveX, PlayStateType.Play);
                        //*********************************** 20141021 s AX-3000対応
                        if (_pcMorCheckFlag == true)
                        {
                            // PCMORビジー、pc mor 詳細設定を消去
                            if (tmpIVideoActiveX.PCMORLearnStat == -1 && tmpIVideoActiveX.MorTextEnable == true && tmpIVideoActiveX.MORInitialLearnMode != 2)
                            {
                                // SSM-KTSI-140523 Redmine #22865 モーションテキストの位置が正しくなくなる
                                tmpIVideoActiveX.DeleteTitle((int)eViewPaneType_t.MOTION_IMAGE_FG);
                                // Clearing MorTextEnable after deleting the motion title makes the
                                // three-part test fail on later passes. The title is therefore not
                                // deleted again while the flag stays false.
                                tmpIVideoActiveX.MorTextEnable = false;
                            }
                        }
                        //*********************************** 20141021 e AX-3000対応
                    }
                    // Argument order differs between cases. BackFramePlay, BackPlay, FramePlay and
                    // StopPlay take _parentimageCount last, while the others take it second. Copy
                    // a call's order from its own case, not from a neighbour.
                    switch (playCommand)
                    {
                        case PlayCommand.BackFastPlay:
                            play.BackFastPlay(videoCtr.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtr.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.BackFramePlay:
                            play.BackFramePlay(videoCtr.iVideoActiveX.ToArray(), _shareMemName, videoCtr.AreaNo, _shareMemMutex, _parentimageCount);
                            break;
                        case PlayCommand.BackPlay:
                            play.BackPlay(videoCtr.iVideoActiveX.ToArray(), _shareMemName, videoCtr.AreaNo, _shareMemMutex, _parentimageCount);
                            break;
                        case PlayCommand.BackSkip:
                            play.BackSkip(videoCtr.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtr.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.FastPlay:
                            play.FastPlay(videoCtr.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtr.AreaNo, _shareMemMutex, 0, 0);
                            break;
                        case PlayCommand.FramePlay:
                            play.FramePlay(videoCtr.iVideoActiveX.ToArray(), _shareMemName, videoCtr.AreaNo, _shareMemMutex, _parentimageCount);
                            break;
                        case PlayCommand.GoToLast:
                            play.GoToLast(videoCtr.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtr.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.Pause:
                            play.Pause(videoCtr.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtr.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.Skip:
                            play.Skip(videoCtr.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtr.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.StartPlay:
                            //***********************************20150202 s Modify - start ASR-0068対応
                            bool isHighStream = false;
                            // PlayStreamType 2 forces the high stream and 1 forces the low one.
                            // Any other value, such as the 0 stored after StopPlay, falls through
                            // to the decision below.
                            if (PlayStreamType == 2) // 高精度ストリーム再生モード
                            {
                                isHighStream = true;
                            }
                            else if (PlayStreamType == 1) // 低分解ストリーム再生モード
                            {
                                isHighStream = false;
                            }
                            else 
                            {
                                // With no stream type chosen, the high stream is used only when
                                // AreaMode is not Standard and PlayStreamMode is 1. That choice is
                                // stored as 2, so later groups in this loop and later StartPlay
                                // calls take the first branch. In Standard mode the type stays 0
                                // and the low stream is requested, so the decision is made again
                                // next time. Example: non-Standard area, PlayStreamMode 1 and
                                // PlayStreamType 0 give isHighStream true and PlayStreamType 2.
                                if ((AreaMode != AreaModeType.Standard) && 
                                    (SettingData.Instance.PlayStreamMode == 1)) // 未起動判定 AND 標準画面以外 AND ms穴埋め方式
                                {
                                    isHighStream = true;
                                    PlayStreamType = 2;
                                }
                            }
                            play.StartPlay(videoCtr.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtr.AreaNo, _shareMemMutex, 0, 0, isHighStream);
                            //***********************************20150202 e Modify - end
                            break;
                        case PlayCommand.StopPlay:
                            // StopPlay passes _ProcNo where the other commands pass the group's
                            // AreaNo, along with NetworkErrorStatus.ALL. Resetting PlayStreamType
                            // to 0 afterwards makes the next StartPlay rerun the stream decision.
                            play.StopPlay(videoCtr.iVideoActiveX.ToArray(), NetworkErrorStatus.ALL, _shareMemName, _ProcNo, _shareMemMutex, _parentimageCount);
                            PlayStreamType = 0;
                            break;

                        case PlayCommand.StartRecoveryPlay: // 復元対象再開指示
                            // cond only picks the stream type stored after the call. The recovery
                            // call itself always passes false as its last argument, whatever the
                            // area mode.
                            bool cond = (AreaMode == AreaModeType.Standard) ? (false) : (true);
                            // BUG最新化20150714 パフォマンス向上を対応
                            play.StartRecoveryPlay(videoCtr.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtr.AreaNo, _shareMemMutex, false);

                            // Example: AreaMode Standard gives cond false and PlayStreamType 1.
                            // Any other mode gives 2, which a following StartPlay reads as the
                            // high stream.
                            PlayStreamType = (cond) ? (2) : (1); // M-2014-104 標準画面以外は高精度ストリーム、標準画面は低分解ストリームとする
                            break;

                        default:
                            break;
                    }
                    play = null;
                }
                queryCmdParameter = null;
                cmdInfo = null;
            }
            videoCtrList.Clear();
            videoCtrList = null;

            //***********************************ASR-0053_AX-3000対策】画面更新追加 Add - start
            if (_draw4PtzFrameTimer != null)
            {
                // Stop followed by Start restarts the redraw timer, so its next tick is timed from
                // the end of these commands. When the timer is null, no redraw is scheduled here.
                _draw4PtzFrameTimer.Stop();
                _draw4PtzFrameTimer.Start();
            }
            //***********************************ASR-0053_AX-3000対策】画面更新追加 Add - end

            //【ASR-0109 202】拡張機能対応 WaveIN排他が戻ってしまう問題を対応.
            //再生コマンド終了後に実施
            CheckSelectAreaExtractionAudioEnable(true);

            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "ExecutivePlayCommand() End");
        }

        /// <summary>
        /// 再生速度アップインターバル
        /// 対象：full_mode and multi_mode
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        public void SpeedupUpdateInterval(int areaNo)
        {
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "SpeedupUpdateInterval() Start area=" + areaNo.ToString("d"));

            // Camera ID 0 means the area has no camera, and the call is ignored. areaNo must be a
            // valid index into _area, or the lookup throws before anything is logged past the
            // start line.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // Unlike ExecutivePlayCommand, this looks up the play command through
                // EquipmentManager by equipment ID and command name. It steps the equipment as a
                // whole instead of passing a list of video controls, and each call sends exactly
                // one StepUp.
                CommandInfo commInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY);
                if (commInfo.CommandStatus == CommandStatus.OK)
                {
                    ((IPlay)commInfo.Command).StepUp();
                }
            }

            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "SpeedupUpdateInterval() End area=" + areaNo.ToString("d"));
        }

        /// <summary>
        /// 再生速度ダウンインターバル
        /// 対象：full_mode and multi_mode
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        public void SpeedDownUpdateInterval(int areaNo)
        {
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "SpeedDownUpdateInterval() Start area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // Mirrors SpeedupUpdateInterval: same camera check and same lookup, with StepDown
                // in place of StepUp. A query status other than OK does nothing and reports
                // nothing.
                CommandInfo commInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY);
                if (commInfo.CommandStatus == CommandStatus.OK)
                {
                    ((IPlay)commInfo.Command).StepDown();
                }
            }

            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "SpeedDownUpdateInterval() End area=" + areaNo.ToString("d"));
        }

        #endregion

        #region カメラ機能

        /// <summary>
        /// 選択エリアのカメラテキストを取得
        /// </summary>
        /// <param name="inputText">取得したカメラテキスト</param>
        /// <returns>カメラテキスト取得結果</returns>
        public TextRet GetSelectAreaCameraText(out string inputText)
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "GetSelectAreaCameraText()");
            // The out parameter is set to an empty string first, so every path, including the
            // error return, hands the caller a defined value.
            inputText = "";

            //アクション制御
            if (_playState == PlayStateType.Play || _playState == PlayStateType.PlaySD)
            {
                //選択エリアの装置情報取得
                IVideoActiveX iVideoActiveX;
                // This point is reached only in the Play or PlaySD state. In any other state, with
                // no control at the selected position, or with equipment ID 0, the method returns
                // TextRet.ArgumentError without querying any device.
                iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

                //選択エリアにカメラが設定されているかを判定
                if (iVideoActiveX != null && iVideoActiveX.EquipmentId != 0)
                {
                    // A text command status other than OK also falls through to ArgumentError. The
                    // caller cannot tell it apart from a wrong state or an empty area.
                    CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(iVideoActiveX.EquipmentId, COMMANDNAME_TEXT);
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        // On success, the text command's own TextRet is passed through unchanged.
                        return ((IText)cmdInfo.Command).GetText(iVideoActiveX, out inputText);
                    }
                }
            }

            //エラーを返却
            return TextRet.ArgumentError;
        }

        /// <summary>
        /// 選択エリアのカメラテキストを設定
        /// </summary>
        /// <param name="inputText">カメラテキスト</param>
        public void SetSelectAreaCameraText(string inputText)
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "SetSelectAreaCameraText()");

            //選択エリアの装置情報取得
            IVideoActiveX iVideoActiveX;
            // Unlike reading, writing does not check _playState. It needs only a control with a
            // nonzero equipment ID at the selected position, and any failure is silent because
            // nothing is returned.
            iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            //選択エリアにカメラが設定されているかを判定
            if (iVideoActiveX != null && iVideoActiveX.EquipmentId != 0)
            {
                CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(iVideoActiveX.EquipmentId, COMMANDNAME_TEXT);
                if (cmdInfo.CommandStatus == CommandStatus.OK)
                {
                    ((IText)cmdInfo.Command).SetText(iVideoActiveX, inputText);
                }
            }
        }

        /// <summary>
        /// 記録開始指示を発行
        /// </summary>
        public void RecordingStart()
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "RecordingStart()");

            //各カメラの記録開始クラスを呼び出す
            List<VideoCtrs> videoCtrList = GetVideoCtrList();
            foreach (VideoCtrs videoCtr in videoCtrList)
            {
                // Equipment ID 0 marks a group with no equipment, and that group is skipped. Every
                // other group gets its own record command query, so one unavailable command does
                // not stop the remaining groups.
                if (videoCtr.EquipmentId != 0)
                {
                    CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(videoCtr.EquipmentId, COMMANDNAME_RECORD);
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((IRecord)cmdInfo.Command).RecordStart();
                    }
                }
            }
            videoCtrList.Clear();
            videoCtrList = null;
        }

        /// <summary>
        /// 記録終了指示を発行
        /// </summary>
        public void RecordingStop()
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "RecordingStop()");

            //各カメラの記録終了クラスを呼び出す
            List<VideoCtrs> videoCtrList = GetVideoCtrList();
            foreach (VideoCtrs videoCtr in videoCtrList)
            {
                if (videoCtr.EquipmentId != 0)
                {
                    // Same traversal as RecordingStart. Each group with equipment is told to stop
                    // on its own, and groups whose record command is unavailable are skipped
                    // silently.
                    CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(videoCtr.EquipmentId, COMMANDNAME_RECORD);
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((IRecord)cmdInfo.Command).RecordStop();
                    }
                }
            }
            videoCtrList.Clear();
            videoCtrList = null;
        }

        #endregion

        #region カメラズーム操作部

        /// <summary>
        /// ズーム(－)操作処理
        /// </summary>
        /// <param name="areaNo">対象エリアNO</param>
        public void OperatesCameraZoomMinus(int areaNo)
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "OperatesCameraZoomMinus() area=" + areaNo.ToString("d"));

            //カメラズームクラスを呼び出す
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                //***********************************ASR-0053_AX-3000対策】画面更新追加⑤ Add - start
                CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                // A zoom command status other than OK ends the method with nothing done, before
                // the fish-eye modes are even read.
                if (cmdInfo.CommandStatus == CommandStatus.OK)
                {
                    //グローバル表示の標準エリア時、PCPTZのみ魚眼領域の倍率を変更する
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    // The receive and decode modes decide whether this area is a locally decoded
                    // fish-eye crop. In that case the camera gets no command at all.
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);
                    if (FishEyeReceiveModeType.FishEye == receiveMode)
                    {
                        if (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode ||
                            FishEyeDecodeModeType.FishEyeCrop4 == decodeMode )
                        {
                            //（－）値としてマイナス値を指定
                            if(SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, -PANTILT_MOVEUNIT, true))
                            {
                                // The crop info is kept only when SetFishEyeZoomRate reports true.
                                // The step is negative PANTILT_MOVEUNIT, the same size
                                // OperatesCameraZoomPlus uses with the opposite sign.
                                KeepFishEyeCropInfo(areaNo, true);
                            }

                            // ズームタイマ設定
                            _moveWay = PanTiltType.Non;
                            // These fields arm tmrFishEyePTZ for zoom only: no pan-tilt direction
                            // and a zoom of minus PANTILT_MOVEUNIT. OperatesCameraZoomEnd is the
                            // call in this file that disables the timer again, so every zoom start
                            // should be paired with a zoom end.
                            _zoom = -PANTILT_MOVEUNIT;
                            _fishEyePTZTimer = true;
                            tmrFishEyePTZ.Enabled = true;

                            // Returning here keeps the fish-eye path from also sending a camera
                            // Wide command.
                            return;
                        }
                    }

                    //再生以外のみコマンド実行
                    if (PlayStateType.PlayAnother == _playState)
                    {
                        // In any state other than PlayAnother, no camera command is sent.
                        // FishEyeSetNo stays 0 unless the receive mode is FishEyeCrop4, in which
                        // case the crop number picks the combined decode region the command
                        // targets.
                        int FishEyeSetNo = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                        {
                            //複合デコードのエリアNoを指定
                            FishEyeSetNo = _fishEyeCropNumber;
                        }

                        ((ICameraZoom)cmdInfo.Command).Wide(_area[areaNo].imageInfo.cameraCH, FishEyeSetNo);
                    }
                }
		        //***********************************ASR-0053_AX-3000対策】画面更新追加⑤ Add - end
            }
        }

        /// <summary>
        /// ズーム(＋)操作処理
        /// </summary>
        /// <param name="areaNo">対象エリアNO</param>
        public void OperatesCameraZoomPlus(int areaNo)
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "OperatesCameraZoomPlus() area=" + areaNo.ToString("d"));

            //カメラズームクラスを呼び出す
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                //***********************************ASR-0053_AX-3000対策】画面更新追加⑤ Add - start
                CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                // Same two-path structure as OperatesCameraZoomMinus with the sign reversed. The
                // fish-eye crop path steps by plus PANTILT_MOVEUNIT and arms the timer, and the
                // camera path sends Tele instead of Wide.
                if (cmdInfo.CommandStatus == CommandStatus.OK)
                {
                    //グローバル表示の標準エリア時、PCPTZのみ魚眼領域の倍率を変更する
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);
                    if (FishEyeReceiveModeType.FishEye == receiveMode)
                    {
                        if (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode ||
                            FishEyeDecodeModeType.FishEyeCrop4 == decodeMode )
                        {
                            if(SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, PANTILT_MOVEUNIT, true))
                            {
                                KeepFishEyeCropInfo(areaNo, true);
                            }

                            // ズームタイマ設定
                            _moveWay = PanTiltType.Non;
                            // A positive _zoom with no pan-tilt direction tells the fish-eye timer
                            // state to zoom in. The return below skips the camera command, as in
                            // the zoom-out path.
                            _zoom = PANTILT_MOVEUNIT;
                            _fishEyePTZTimer = true;
                            tmrFishEyePTZ.Enabled = true;

                            return;
                        }
                    }

                    //再生以外のみコマンド実行
                    if (PlayStateType.PlayAnother == _playState)
                    {
                        // The crop number goes to Tele only when the receive mode is FishEyeCrop4;
                        // otherwise 0 is passed.
                        int FishEyeSetNo = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                        {
                            //複合デコードのエリアNoを指定
                            FishEyeSetNo = _fishEyeCropNumber;
                        }

                        ((ICameraZoom)cmdInfo.Command).Tele(_area[areaNo].imageInfo.cameraCH, FishEyeSetNo);
                    }
                }
		        //***********************************ASR-0053_AX-3000対策】画面更新追加⑤ Add - end
            }
        }

        /// <summary>
        /// ズーム停止指示処理
        /// </summary>
        /// <param name="areaNo">対象エリアNO</param>
        public void OperatesCameraZoomEnd(int areaNo)
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "OperatesCameraZoomEnd() area=" + areaNo.ToString("d"));

            //カメラズームクラスを呼び出す
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // For the two icon types tested below, the zoom end is sent only if a matching
                // video control is found in the area's panel. That control must either have no
                // UserControl or get true from the pan-tilt command's open check. In every other
                // case, including no match, no panel or a failed pan-tilt query, the method
                // returns before the zoom command is looked up.
                string iconType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType");

                // ASR500・VIの場合、PTZオープナ表示中は何もしない
                if (iconType == "ASR500" || iconType == "VI")
                {
                    bool isFind = false;
                    bool flg = false;
                    // The search covers this control's direct children named CTRNAME_PANEL whose
                    // Tag equals areaNo. Tag.Equals compares against a boxed int, so a Tag holding
                    // another numeric type never matches, and a null Tag on such a panel throws.
                    foreach (System.Windows.Forms.Control ctr in Controls)
                    {
                        if (ctr.Name.Equals(CTRNAME_PANEL) && ctr.Tag.Equals(areaNo))
                        {
                            foreach (object childCtr in ctr.Controls)
                            {
                                IVideoActiveX iVideoActiveX = childCtr as IVideoActiveX;
                                // A child matches only if it is an IVideoActiveX carrying both the
                                // area's equipment ID and its camera ID. The first match ends both
                                // loops through isFind.
                                if (iVideoActiveX != null && iVideoActiveX.EquipmentId == _area[areaNo].imageInfo.equipmentID && iVideoActiveX.CameraId == _area[areaNo].imageInfo.cameraID)
                                {
                                    if (iVideoActiveX.UserControl != null)
                                    {
                                        // PTZオープナ状態取得
                                        CommandInfo cmdInfoPanTilt = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT);
                                        if (cmdInfoPanTilt.CommandStatus == CommandStatus.OK)
                                        {
                                            flg = ((ICameraPanTilt)cmdInfoPanTilt.Command).Asr500PanTiltOpenCheck();
                                        }
                                    }
                                    else
                                    {
                                        // With no UserControl, the open check is skipped and the
                                        // zoom end is allowed.
                                        flg = true;
                                    }

                                    isFind = true;
                                    break;
                                }
                            }
                        }

                        if (isFind == true)
                        {
                            break;
                        }
                    }

                    if (flg == false)
                    {
                        return;
                    }
                }

                //***********************************ASR-0053_AX-3000対策】画面更新追加⑤ Add - start
                CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                // Other icon types reach this point directly, without the panel search.
                if (cmdInfo.CommandStatus == CommandStatus.OK)
                {
                    //グローバル表示の標準エリア時、PCPTZのみ魚眼領域の倍率を変更する
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);
                    // For a fish-eye crop, ending the zoom only stops tmrFishEyePTZ and clears
                    // _fishEyePTZTimer, undoing what the plus and minus paths armed. No camera End
                    // is sent.
                    if (FishEyeReceiveModeType.FishEye == receiveMode) 
                    {
                        if (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode ||
                            FishEyeDecodeModeType.FishEyeCrop4 == decodeMode )
                        {
                            // ズームタイマ停止
                            _fishEyePTZTimer = false;
                            tmrFishEyePTZ.Enabled = false;
                            return;
                        }
                    }
                    
                    //再生以外のみコマンド実行
                    if (PlayStateType.PlayAnother == _playState)
                    { 
                        ((ICameraZoom)cmdInfo.Command).End(_area[areaNo].imageInfo.cameraCH);
                    }
                }
		        //***********************************ASR-0053_AX-3000対策】画面更新追加⑤ Add - end
            }
        }

        /// <summary>
        /// SetCipherKey Clientのコマンド処理
        /// </summary>
        /// <param name="areaNo">対象エリアNO</param>
        /// <param name="cameraId">クライアント番号</param>
        /// <param name="cipherKey">暗号化文字列</param>
        public void SetCipherKey(int areaNo, int cameraId, string cipherKey)
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "SetCipherKey() Start area=" + areaNo.ToString("d"));

            //ライブ開始クラスを呼び出す
            IVideoActiveX ivideo = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            // The key goes through the live command that CommandManager resolves for the area's
            // equipment, wrapped as a one-element control array. A missing control or a status
            // other than OK skips it silently.
            if (ivideo != null)
            {
                QueryCommandParameter queryCmdParameter = new QueryCommandParameter();
                queryCmdParameter.EquipmentId = ivideo.EquipmentId;
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCmdParameter);
                if (cmdInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ILive)cmdInfo.Command).setCipherKey(new IVideoActiveX[] { ivideo }, cameraId, cipherKey);
                }
                queryCmdParameter = null;
                cmdInfo = null;
            }
            // The closing log reports the area's isLive flag, which this method itself does not
            // change.
            ivideo = null;

            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "SetCipherKey() End area=" + areaNo.ToString("d") + " ●result=" + _area[areaNo].imageInfo.isLive.ToString());
        }

        //***********************************20150504 Change for ASR-0053_AX-3000対策】再生解除不具合対応 - start

        /// <summary>
        /// カメラズーム(リセット)指示処理
        /// </summary>
        /// <param name="areaNo">対象エリアNO</param>
        public void OperatesCameraZoomReset(int areaNo)
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "OperatesCameraZoomReset() area=" + areaNo.ToString("d"));

            //カメラズームクラスを呼び出す
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                //***********************************ASR-0053_AX-3000対策】画面更新追加 Add - start
                CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                // Same gate as the other zoom operations: camera ID 0 or a status other than OK
                // does nothing.
                if (cmdInfo.CommandStatus == CommandStatus.OK)
                {
                    //グローバル表示の標準エリア時、PCPTZのみ魚眼領域の倍率を変更する
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);
                    if (FishEyeReceiveModeType.FishEye == receiveMode)
                    {
                        if (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode ||
                            FishEyeDecodeModeType.FishEyeCrop4 == decodeMode )
                        {
                            // For a fish-eye crop, reset sets the zoom rate to 1 with false as the
                            // last argument, whereas the plus and minus paths pass a signed step
                            // with true. No timer is armed here.
                            if(SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, 1, false))
                            {
                                KeepFishEyeCropInfo(areaNo, true);
                            }
                            return;
                        }
                    }

                    //再生以外のみコマンド実行
                    if (PlayStateType.PlayAnother == _playState)
                    {   
                        // Outside the fish-eye crop case, Reset is sent only in the PlayAnother
                        // state, with the same crop number rule as Wide and Tele.
                        int FishEyeSetNo = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                        {
                            //複合デコードのエリアNoを指定
                            FishEyeSetNo = _fishEyeCropNumber;
                        }

                        ((ICameraZoom)cmdInfo.Command).Reset(_area[areaNo].imageInfo.cameraCH, FishEyeSetNo);
                    }
                }
                //***********************************ASR-0053_AX-3000対策】画面更新追加 Add - end
            }
        }

        //***********************************20150504 Change for ASR-0053_AX-3000対策】再生解除不具合対応 - end

        /// <summary>
        /// エレクトリックズームマウスホイール処理
        /// </summary>
        /// <param name="areaNo">対象エリアの番号</param>
        /// <param name="posX">マウスが処理されたX座標</param>
        /// <param name="posY">マウスが処理されたY座標</param>
        /// <param name="delta">マウスのホイールが動かされた値</param>
        public void EleZoomMouseWheel(int areaNo, int posX, int posY, int delta)
        {
            // Each wheel event resizes the electronic zoom rectangle by 10 percent around its
            // current centre and keeps the decoded aspect ratio.
            int ret;
            int ssx, ssy, width, height;
            int decodeSizeX, decodeSizeY;
            IVideoActiveX iVideoActiveX;

            //選択エリアの装置情報取得
            iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
            // Without a control for the area, nothing happens. GetViewPosition's return code is
            // logged, and ssx, ssy, width and height are used as it fills them.
            if (iVideoActiveX != null)
            {
                //エリアの取得
                ret = iVideoActiveX.GetViewPosition(out ssx, out ssy, out width, out height);
                APLog.Print(this.GetType().Name, LogLevel.DEBUG, "GetViewPosition() =" + ret + ", ssx=" + ssx + ", ssy=" + ssy + ", width=" + width + ", height=" + height);

                //デコード画像サイズから拡大倍率を取得
                decodeSizeX = iVideoActiveX.ImageDecodeWidth / iVideoActiveX.EleZoomMax;
                // decodeSizeX and decodeSizeY are the smallest rectangle allowed: the decoded size
                // divided by EleZoomMax using integer division. EleZoomMax must not be 0. Example:
                // 1920x1080 decoding with EleZoomMax 8 gives 240x135.
                decodeSizeY = iVideoActiveX.ImageDecodeHeight / iVideoActiveX.EleZoomMax;

                //変更後の表示エリアサイズ
                double newWidth = 0;
                double newHeight = 0;

                //アスペクト比を保持
                double aspectRatio = 0;
                // The new height is the new width times the decoded height-to-width ratio, not a
                // scaled old height, so each step also brings the rectangle back to the decoded
                // shape. For 1920x1080 the ratio is 0.5625.
                aspectRatio = (double)iVideoActiveX.ImageDecodeHeight / iVideoActiveX.ImageDecodeWidth;

                //拡大（上方向）スクロールの場合
                if (delta > 0)
                {
                    // Wheel up shrinks the rectangle, which zooms in. Width 1920 becomes
                    // 1920*100/110, about 1745.45, and height becomes 1745.45*0.5625, about
                    // 981.82.
                    newWidth = width * 100.0 / 110.0;
                    newHeight = newWidth * aspectRatio;
                }
                else
                {
                    // Wheel down and a zero delta both enlarge the rectangle by 10 percent, which
                    // zooms out. Width 1745 becomes 1919.5.
                    newWidth = width * 110.0 / 100.0;
                    newHeight = newWidth * aspectRatio;
                }

                //拡大限界および表示エリアサイズ判定
                if (decodeSizeX < newWidth && decodeSizeY < newHeight)
                {
                    //表示エリアの座標
                    double newPosX = ssx + (width - newWidth) / 2;
                    // A step is applied only when both new sizes stay strictly above the limit; a
                    // step that would reach or pass maximum zoom is dropped whole rather than
                    // clamped. The origin moves by half the size change so the centre stays put:
                    // ssx 0 with width 1920 to 1745.45 gives newPosX 87.27, which is sent as 87.
                    double newPosY = ssy + (height - newHeight) / 2;

                    //座標が負でないことを確保
                    if (newPosX < 0)
                    {
                        // Only negative origins are limited, to 0. Example at full view zooming
                        // out: width 1920 becomes 2112 and passes the limit test. newPosX is (1920
                        // - 2112) / 2 = -96, clamped here to 0, and the width is clamped back to
                        // 1920 below.
                        newPosX = 0;

                    }
                    if (newPosY < 0)
                    {
                        newPosY = 0;
                    }

                    //表示エリアサイズがデコードサイズを超過しないことを確保
                    if (newWidth > iVideoActiveX.ImageDecodeWidth)
                    {
                        newWidth = iVideoActiveX.ImageDecodeWidth;
                    }
                    if (newHeight > iVideoActiveX.ImageDecodeHeight)
                    {
                        newHeight = iVideoActiveX.ImageDecodeHeight;
                    }

                    //表示エリアの指定
                    ret = iVideoActiveX.SetEleZoomView((int)Math.Round(newPosX), (int)Math.Round(newPosY), (int)Math.Round(newWidth), (int)Math.Round(newHeight));
                    APLog.Print(this.GetType().Name, LogLevel.DEBUG, "SetEleZoomView() =" + ret + ", rectPosX=" + newPosX + ", rectPosY=" + newPosY + ", rectWidt=" + newWidth + ", rectHeight=" + newHeight);

                    // The view is read back after setting it, so the full-view test uses the size
                    // the control applied rather than the rounded request.
                    ret = iVideoActiveX.GetViewPosition(out ssx, out ssy, out width, out height);
                    // Only an exact return to the full decoded size brings face frames back. If
                    // CheckFaceDetectCondition fails, the frame property is set from the control;
                    // otherwise the frames are redrawn. Any zoomed view turns face frames off with
                    // FaceFrameValid 0.
                    if (width == iVideoActiveX.ImageDecodeWidth && height == iVideoActiveX.ImageDecodeHeight)
                    {
                        //===========================================================================
                        // 全体表示に戻った場合
                        // 顔検知条件を満たさない場合は顔枠プロパティを設定し、
                        // 満たす場合は顔枠を描画する
                        //===========================================================================
                        if (!CheckFaceDetectCondition(iVideoActiveX.EquipmentId))
                        {
                            SetFaceFrameProperty(iVideoActiveX);
                        }
                        else
                        {
                            DrawFaceFrame();
                        }
                    }
                    else
                    {
                        iVideoActiveX.FaceFrameValid = 0;
                    }
                }
            }
        }

        /// <summary>
        /// エレクトリックズームマウスクリック処理
        /// </summary>
        /// <param name="posX">マウスが処理されたX座標</param>
        /// <param name="posY">マウスが処理されたY座標</param>
        public void EleZoomClickCentering(int posX, int posY)
        {
            // Runs only with the control permission category, outside a sequence and for one
            // lineup code. It always acts on area 0's control, because no area is passed in.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                //シーケンス中以外、かつF300の場合のみ処理する
                if (this.Sequence == false && ConstantManager.Lineup == LineupCode.F300)
                {
                    //選択エリアの装置情報取得
                    IVideoActiveX iVideoActiveX;
                    iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(0);
                    if (iVideoActiveX != null)
                    {
                        int ret;
                        int ssx, ssy, width, height;
                        //エリアの取得
                        ret = iVideoActiveX.GetViewPosition(out ssx, out ssy, out width, out height);
                        APLog.Print(this.GetType().Name, LogLevel.DEBUG, "GetViewPosition() =" + ret + ", ssx=" + ssx + ", ssy=" + ssy + ", width=" + width + ", height=" + height);

                        //表示エリアサイズの取得
                        int viewWidth = iVideoActiveX.ViewWidth;
                        // The view size is the on-screen size in pixels and is used to map the
                        // click into the zoomed rectangle. The rectangle keeps its width and
                        // height, so only its origin moves.
                        int viewHeight = iVideoActiveX.ViewHeight;

                        //clickされた位置から表示エリアの座標を算出
                        int ctrTopYPos = (int)(ssy + Math.Round((posY - (double)viewHeight / 2) / viewHeight * height));
                        // The click's offset from the screen centre, as a fraction of the screen
                        // size, is scaled by the rectangle size and added to the origin. Example:
                        // view 640x360, click at x 480, ssx 100, width 960. (480 - 320) / 640 *
                        // 960 = 240 gives a left edge of 340, so the clicked image point 820
                        // becomes the new centre.
                        if (ctrTopYPos <= 0)
                        {
                            ctrTopYPos = 0;
                        }
                        int ctrLeftXPos = (int)(ssx + Math.Round((posX - (double)viewWidth / 2) / viewWidth * width));
                        // Only the lower edge is limited here: results at or below 0 become 0.
                        if (ctrLeftXPos <= 0)
                        {
                            ctrLeftXPos = 0;
                        }

                        ret = iVideoActiveX.SetEleZoomView(ctrLeftXPos, ctrTopYPos, width, height);
                        APLog.Print(this.GetType().Name, LogLevel.DEBUG, "SetViewPosition() =" + ret + ", ctrLeftMarginn=" + ctrLeftXPos + ", ctrTopMargin=" + ctrTopYPos + ", width=" + width + ", height=" + height);
                    }
                }
            }
        }
        #endregion

        #region クロッピングエリア作成

        /// <summary>
        /// クロッピングエリア作成
        /// </summary>
        /// <param name="croppingAreaInfo">クリッピングモード (0：1/4領域, 1：2/3領域, 2：全体)　-1はクロッピング未使用</param>
        public void CroppingAreaCreate(int croppingAreaInfo)
        {
            //Log
            APLog.Print(this.GetType().Name, LogLevel.DEBUG, "CroppingAreaCreate()");

            //選択エリアの装置情報取得
            IVideoActiveX iVideoActiveX;
            iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (iVideoActiveX != null)
            {
                // The previous mode is read before the new one is stored, because the relayout
                // below depends on whether cropping is being entered or left. The new mode goes to
                // CroppingComponent before any other step, even when no layout change follows.
                int nBeforeMode = CroppingComponent.Instance.CroppingMode;
                Logic.Equipments.Common.CroppingComponent.Instance.CroppingMode= croppingAreaInfo;
                //クロッピング使用
                if (croppingAreaInfo != -1)
                {
                    // Any electronic zoom level other than 1x is reset through
                    // OperatesCameraElectronicZoom before the crop is built.
                    if (SelectAreaElectronicZoom != ElectronicZoomType.OneTimes)
                    {
                        //クロッピング時は等倍に固定
                        OperatesCameraElectronicZoom(_selectPositon, ElectronicZoomType.OneTimes);
                    }

                    // xxx BEGIN: M-2014-037
                    // 顔認証のライセンスと権限があり、顔認証のタイマ、ストップウォッチ、結果コレクションが存在する場合は顔枠を消去する
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetectServer) &&
                        PermissionController.Instance.QueryCommandCategory("faceOperation") &&
                        _timerFaceTrack != null && _stopWatch != null && _colDetectResult != null)
                    {
                        // Face frames are cleared only when the licence option, the faceOperation
                        // permission and all three face tracking objects are present. Otherwise
                        // FaceFrameValid is still set to 0 just below.
                        ClearFaceFrame();
                    }
                    // xxx END: M-2014-037

                    //モーション・顔枠表示と魚眼デコードを一時的に抑制する
                    iVideoActiveX.AvmdFrameValid = 0;
                    // These three zero values hold off motion frames, face frames and fish-eye
                    // decoding while cropped. The member values _avmdFrameValid, _faceFrameValid
                    // and _fishEyeDecodeEnable are what bring them back when cropping is cleared.
                    iVideoActiveX.FaceFrameValid = 0;
                    iVideoActiveX.FishEyeDecodeEnabled = 0;

                    // Only a change from no cropping to cropping hides the control and
                    // recalculates and resizes the areas before drawing. Switching directly
                    // between two crop modes, such as 0 to 1, skips the relayout and only rebuilds
                    // the crop.
                    if (nBeforeMode == -1 )
                    {
                        this.Visible = false;

                        //M-2014-046 クロッピングが初回表示の場合は、サイズを変えてから描画を行う
                        CalculateAreaSizeAndPosition();

                        //エリアサイズ変更
                        ReSizeArea();
                        this.Refresh();
                    }

                    {
                        //クロッピング処理
                        Logic.Equipments.Common.CroppingComponent.Instance.CreateCroppingArea(iVideoActiveX, croppingAreaInfo);
                    }
                }
                //クロッピング未使用
                else
                {
                    // Leaving cropping mirrors the entry case: the relayout runs only when the
                    // previous mode was not -1. ClearCroppingMode and the restores below still run
                    // even when cropping was already off.
                    if (nBeforeMode != -1)
                    {
                        this.Visible = false;

                        //M-2014-046 クロッピング解除時は、サイズを変えてから描画を行う
                        CalculateAreaSizeAndPosition();

                        //エリアサイズ変更
                        ReSizeArea();
                        this.Refresh();
                    }
             
                    // M-2014-046 クロッピング解除
                    Logic.Equipments.Common.CroppingComponent.Instance.ClearCroppingMode(iVideoActiveX, _parentimageCount);

                    // xxx BEGIN: M-2014-037
                    // 顔認証のライセンスと権限がある場合
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetectServer) &&
                        PermissionController.Instance.QueryCommandCategory("faceOperation"))
                    {
                        // 一時停止中の判定に該当する場合は顔検知を行う
                        if (CheckPlayStatusPausing(iVideoActiveX.EquipmentId))
                        {
                            // With the licence and permission present, a paused play status
                            // triggers a fresh face detection instead of restoring the flag.
                            // Without them, FaceFrameValid keeps whatever value it already had,
                            // such as the 0 set when cropping began.
                            FaceDetect();
                        }
                        else
                        {
                            // メンバ変数faceFrameValidからプロパティに設定する
                            iVideoActiveX.FaceFrameValid = _faceFrameValid;
                        }
                    }

                    // Motion frames and fish-eye decoding are restored from the member values
                    // regardless of licence, undoing the entry suppression.
                    iVideoActiveX.AvmdFrameValid = _avmdFrameValid;
                    iVideoActiveX.FishEyeDecodeEnabled = _fishEyeDecodeEnable;
                }

                // Visible is set true at the end of every path that found a control, so a control
                // that was hidden before the call is shown as well.
                if (!this.Visible)
                {
                    this.Visible = true;
                }
            }
        }

        #endregion
        #endregion
    }
}
