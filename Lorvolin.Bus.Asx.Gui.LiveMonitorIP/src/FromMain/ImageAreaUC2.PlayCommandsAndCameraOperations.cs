/*
 * Handles playback and camera control for the image areas of ImageAreaUC2. Every method follows
 * one pattern: it looks up a named command object for an equipment id, goes on only if the status
 * is CommandStatus.OK, casts the command to an interface (IPlay, IText, IRecord, ICameraZoom,
 * ICameraFocus or ICameraAutoPan) and calls it. Playback methods look commands up through
 * CommandManager and act on every group from GetVideoCtrList. Camera, speed and text methods use
 * EquipmentManager and act on one area taken from _area or _selectPositon. GoToPlay sets
 * _playState, and ExecutivePlayCommandJump and GetSelectAreaCameraText read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Linq;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.FW;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC2 : UserControl
    {
        #region Play Methods

        /// <summary>
        /// 再生開始
        /// </summary>
        /// <param name="iVideoActiveX"></param>
        /// <param name="gotoTime">再生開始日時</param>
        /// <param name="sdSearchStatus">検索状態</param>
        public void GoToPlay(IVideoActiveX[] iVideoActiveX, AsDateTime gotoTime,SdSearchStatus sdSearchStatus)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "GoToPlay() Start");
            // If the control is in the Stop state, every displayed image is stopped with PlayStop
            // status before the state moves to a playback mode. In any other state this step is
            // skipped and the new mode is set directly.
            if (this._playState == PlayStateType.Stop)
            {
                this.StopAllImage(NetworkErrorStatus.PlayStop);
            }
            // The search status picks the mode. Controler gives Play, and any other value (for
            // example SdCard) gives PlaySD. ExecutivePlayCommandJump later maps this state back to
            // the SdSearchStatus it sends.
            if (sdSearchStatus == SdSearchStatus.Controler)
            {
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }
            // Only the first element's EquipmentId is used to find the play command, yet the whole
            // array goes to GoToDate. An empty array throws IndexOutOfRangeException here, after
            // _playState has already been changed.
            var queryCommandParameter = new QueryCommandParameter()
            {
                EquipmentId = iVideoActiveX[0].EquipmentId
            };
            // If the status is not OK, no playback is requested, but _playState keeps the mode set
            // above.
            CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
            // The target time is built from gotoTime.LocalTime and converted with
            // EquipmentManager.ToAsDateTime for the first equipment. The image count and two zero
            // arguments are passed along unchanged.
            if (commandInfo.CommandStatus == CommandStatus.OK)
            {
                ((IPlay)commandInfo.Command).GoToDate(iVideoActiveX, EquipmentManager.ToAsDateTime(iVideoActiveX[0].EquipmentId, gotoTime.LocalTime), sdSearchStatus, this._imageCount,0,0);
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "GoToPlay() End");
        }

        /// <summary>
        /// 指定した再生コマンド実行（再生コマドのみ特別処理）
        /// </summary>
        /// <param name="playCommand">実行するコマンド</param>
        private void ExecutivePlayCommandJump(PlayCommand playCommand, TimeSpan interval)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "ExecutivePlayCommandJump() Start");
            // Each VideoCtrs entry carries one EquipmentId, its IVideoActiveX list and an AreaNo.
            // A separate play command is looked up for each entry, so each group is addressed on
            // its own.
            List<VideoCtrs> videoController = this.GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in videoController)
            {
                var queryCommandParameter = new QueryCommandParameter()
                {
                    EquipmentId = videoCtrs.EquipmentId
                };
                // A group whose play command is not available (status not OK) is skipped, and the
                // loop goes on with the next group.
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    IPlay iPlay = (IPlay)commandInfo.Command;
                    // The direction comes from playCommand and the search source from _playState:
                    // Play sends Controler and PlaySD sends SdCard. In any other state, such as
                    // Stop, no case matches and nothing is sent. Any playCommand other than Jump
                    // or BackJump is also ignored.
                    switch (this._playState)
                    {
                        case PlayStateType.Play:
                            {
                                if (ImageAreaUC2.PlayCommand.Jump.Equals(playCommand))
                {
                                    // A forward jump by interval, passed unchanged, with the
                                    // current _imageCount and two zero arguments. The group's
                                    // viewer list is copied to an array for the call.
                                    iPlay.Jump(videoCtrs.iVideoActiveX.ToArray(),interval,SdSearchStatus.Controler, this._imageCount , 0, 0);
                                }
                                else if (ImageAreaUC2.PlayCommand.BackJump.Equals(playCommand))
                {
                                    // A backward jump, with the same arguments as the forward
                                    // jump.
                                    iPlay.BackJump(videoCtrs.iVideoActiveX.ToArray(),interval,SdSearchStatus.Controler, this._imageCount, 0, 0);
                                }
                                break;
                }
                        case PlayStateType.PlaySD:
                {
                                if (ImageAreaUC2.PlayCommand.Jump.Equals(playCommand))
                                {
                                    // The same forward jump as in Play mode, but the search status
                                    // is SdCard.
                                    iPlay.Jump(videoCtrs.iVideoActiveX.ToArray(),interval,SdSearchStatus.SdCard, this._imageCount, 0, 0);
                                }
                                else if (ImageAreaUC2.PlayCommand.BackJump.Equals(playCommand))
                                {
                                    // A backward jump with SdCard as the search status.
                                    iPlay.BackJump(videoCtrs.iVideoActiveX.ToArray(),interval,SdSearchStatus.SdCard, this._imageCount, 0, 0);
                                }
                                break;
                            }
                    }
                    // The local references are released at the end of each iteration, and the next
                    // group gets fresh ones.
                    iPlay = null;
                }
                queryCommandParameter = null;
                commandInfo = null;
            }
            // The list returned by GetVideoCtrList is emptied once every group has been handled.
            videoController.Clear();
            videoController = null;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "ExecutivePlayCommandJump() End");
        }

        /// <summary>
        /// 指定した再生コマンド実行
        /// </summary>
        /// <param name="playCommand">実行するコマンド</param>
        private void ExecutivePlayCommand(PlayCommand playCommand)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "ExecutivePlayCommand() Start");
            // Unlike the jump variant, this method does not check _playState. The command is sent
            // to every group whose play command is available, whatever the current mode.
            List<VideoCtrs> videoController = this.GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in videoController)
            {
                var queryCommandParameter = new QueryCommandParameter()
                {
                    EquipmentId = videoCtrs.EquipmentId
                };
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    IPlay iPlay = (IPlay)commandInfo.Command;
                    // Each PlayCommand value maps to the IPlay method of the same name. Jump and
                    // BackJump match no case here and do nothing; they go through
                    // ExecutivePlayCommandJump instead.
                    switch (playCommand)
                    {
                        case ImageAreaUC2.PlayCommand.BackFastPlay:
                            // Reverse fast play for this group's viewers, with the current image
                            // count.
                            iPlay.BackFastPlay(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;

                        case ImageAreaUC2.PlayCommand.BackFramePlay:
                            // Steps one frame backward, using the same argument pattern as the
                            // other single-call commands.
                            iPlay.BackFramePlay(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;

                        case ImageAreaUC2.PlayCommand.BackPlay:
                            iPlay.BackPlay(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;

                        case ImageAreaUC2.PlayCommand.BackSkip:
                            iPlay.BackSkip(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;

                        case ImageAreaUC2.PlayCommand.FastPlay:
                            // FastPlay is the only case here that passes two extra zero arguments
                            // after the image count.
                            iPlay.FastPlay(videoCtrs.iVideoActiveX.ToArray(), this._imageCount, 0, 0);
                            break;

                        case ImageAreaUC2.PlayCommand.FramePlay:
                            iPlay.FramePlay(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;

                        case ImageAreaUC2.PlayCommand.GoToLast:
                            // Jumps to the last position for the group's viewers.
                            iPlay.GoToLast(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;

                        case ImageAreaUC2.PlayCommand.Pause:
                            // Pauses playback for the group's viewers, with the current image
                            // count.
                            iPlay.Pause(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;

                        case ImageAreaUC2.PlayCommand.Skip:
                            iPlay.Skip(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;

                        case ImageAreaUC2.PlayCommand.StartPlay:
                            {
                                // Without a shared-memory mutex, the short StartPlay overload is
                                // used. With one, the long overload gets _shareMemName, the
                                // group's own AreaNo, the mutex, two zeros and false, so each
                                // group is tagged with its area number.
                                if (this._shareMemMutex == null)
                                {
                                    iPlay.StartPlay(videoCtrs.iVideoActiveX.ToArray(), this._imageCount);
                                }
                                else
                                {
                                    iPlay.StartPlay(videoCtrs.iVideoActiveX.ToArray(), this._imageCount, this._shareMemName, videoCtrs.AreaNo, _shareMemMutex,0,0,false);
                                }
                                break;
                            }
                        case ImageAreaUC2.PlayCommand.StopPlay:
                            // Stopping passes NetworkErrorStatus.PlayStop, the same status
                            // GoToPlay uses when it stops all images.
                            iPlay.StopPlay(videoCtrs.iVideoActiveX.ToArray(), NetworkErrorStatus.PlayStop, this._imageCount);
                            break;
                    }
                    iPlay = null;
                }
                queryCommandParameter = null;
                commandInfo = null;
            }
            videoController.Clear();
            videoController = null;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "ExecutivePlayCommand() End");
        }        

        #endregion

        #region Operates Methods

        /// <summary>
        /// コマ送りの間隔を速くする.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void SpeedupUpdateInterval(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "SpeedupUpdateInterval() Start area=" + areaNo.ToString());
            // A cameraID of 0 marks an area with no camera, and the call then does nothing. areaNo
            // indexes _area directly, so a value outside the array throws. StepUp takes no area or
            // channel, so it acts on the whole play command for that equipment.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                // Looked up by equipment id through EquipmentManager, not through the
                // CommandManager used by the playback methods above.
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((IPlay)commandInfo.Command).StepUp();
                }
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "SpeedupUpdateInterval() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// コマ送りの間隔を遅くする.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void SpeedDownUpdateInterval(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "SpeedDownUpdateInterval() Start area=" + areaNo.ToString());
            // The counterpart of the speed-up method, with the same cameraID check and the same
            // lookup, but it calls StepDown.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((IPlay)commandInfo.Command).StepDown();
                }
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "SpeedDownUpdateInterval() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// 選択しているエリアのカメラに設定されているテキストを取得.
        /// </summary>
        /// <param name="inputText">取得したテキスト文字列</param>
        /// <returns>テキスト取得実施の可否結果</returns>
        public TextRet GetSelectAreaCameraText(out string inputText)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "GetSelectAreaCameraText()");
            // The out parameter is set to an empty string first, so the caller always gets a
            // defined value, even on every path that returns Fail.
            inputText = "";
            // Text can be read only in Play or PlaySD mode. In any other state, such as Stop, the
            // method returns Fail without a lookup.
            if (this._playState == PlayStateType.Play || this._playState == PlayStateType.PlaySD)
            {
                // _selectPositon picks the area. If no viewer is found or its EquipmentId is 0,
                // the method falls through to Fail.
                IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
                if (iVideoActiveX != null && iVideoActiveX.EquipmentId != 0)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(iVideoActiveX.EquipmentId, COMMANDNAME_TEXT);
                    if (commandInfo.CommandStatus == CommandStatus.OK)
                    {
                        // The TextRet and the text from the text command are returned as they are,
                        // so success depends on that command.
                        return ((IText)commandInfo.Command).GetText(iVideoActiveX, out inputText);
                    }
                }
            }
            return TextRet.Fail;
        }

        /// <summary>
        /// 選択しているエリアのカメラに設定したテキストを登録.
        /// </summary>
        /// <param name="inputText">登録するテキスト文字列</param>
        public void SetSelectAreaCameraText(string inputText)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "SetSelectAreaCameraText()");
            // Unlike the getter, the setter does not check _playState. If the viewer, equipment id
            // or text command is missing, it returns silently and gives no result.
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
            if (iVideoActiveX != null && iVideoActiveX.EquipmentId != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(iVideoActiveX.EquipmentId, COMMANDNAME_TEXT);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((IText)commandInfo.Command).SetText(iVideoActiveX, inputText);
                }
            }
        }

        /// <summary>
        /// レコーディングの開始.
        /// </summary>
        public void RecordingStart()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "RecordingStart()");
            // Recording starts for each group with a non-zero EquipmentId, and groups with id 0
            // are skipped. If two groups share an equipment id, RecordStart is called once per
            // group.
            List<VideoCtrs> videoController = this.GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in videoController)
            {
                if (videoCtrs.EquipmentId != 0)
                {
                    // A group whose record command is not available is skipped silently, and the
                    // others still start recording.
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(videoCtrs.EquipmentId, COMMANDNAME_RECORD);
                    if (commandInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((IRecord)commandInfo.Command).RecordStart();
                    }
                    commandInfo = null;
                }
            }
            videoController.Clear();
            videoController = null;
        }

        /// <summary>
        /// レコーディングの停止.
        /// </summary>
        public void RecordingStop()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "RecordingStop()");
            // Mirrors RecordingStart: the same filtering by EquipmentId and the same per-group
            // lookup, but it calls RecordStop.
            List<VideoCtrs> videoController = this.GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in videoController)
            {
                if (videoCtrs.EquipmentId != 0)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(videoCtrs.EquipmentId, COMMANDNAME_RECORD);
                    if (commandInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((IRecord)commandInfo.Command).RecordStop();
                    }
                    commandInfo = null;
                }
            }
            videoController.Clear();
            videoController = null;
           
        }

        /// <summary>
        /// カメラズームマイナス.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraZoomMinus(int areaNo, int fourPtzNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraZoomMinus() area=" + areaNo.ToString());
            // The camera operations below share one pattern. An area with cameraID 0 is a no-op.
            // Otherwise the command comes from the area's equipmentID, and the call receives the
            // area's cameraCH channel. Zoom minus maps to Wide, and fourPtzNo is forwarded
            // unchanged.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraZoom)commandInfo.Command).Wide(this._area[areaNo].imageInfo.cameraCH, fourPtzNo);
                }
            }
        }

        /// <summary>
        /// カメラズームプラス.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraZoomPlus(int areaNo, int fourPtzNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraZoomPlus() area=" + areaNo.ToString());
            // Zoom plus maps to Tele, with the same channel and fourPtzNo forwarding as zoom
            // minus.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraZoom)commandInfo.Command).Tele(this._area[areaNo].imageInfo.cameraCH, fourPtzNo);
                }
            }
        }

        /// <summary>
        /// カメラズームストップ.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraZoomEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraZoomEnd() area=" + areaNo.ToString());
            // Ending a zoom takes only the channel. Unlike Wide, Tele and Reset, no fourPtzNo is
            // passed.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraZoom)commandInfo.Command).End(this._area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラズームリセット.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraZoomReset(int areaNo, int fourPtzNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraZoomReset() area=" + areaNo.ToString());
            // Reset returns the zoom through the same command, again with the area's channel and
            // fourPtzNo.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraZoom)commandInfo.Command).Reset(this._area[areaNo].imageInfo.cameraCH, fourPtzNo);
                }
            }
        }

        /// <summary>
        /// カメラフォーカスオート.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraFocusAuto(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraFocusAuto() area=" + areaNo.ToString());
            // Focus operations use the camera-focus command. Every focus call, including End,
            // takes only the channel, and none has a fourPtzNo argument.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraFocus)commandInfo.Command).Auto(this._area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラフォーカスニアー.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraFocusNear(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraFocusNear() area=" + areaNo.ToString());
            // Near focus uses the same cameraID check and channel as auto focus.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {

                    ((ICameraFocus)commandInfo.Command).Near(this._area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラフォーカスファー.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraFocusFar(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraFocusFar() area=" + areaNo.ToString());
            // Far focus is the opposite direction to Near, called in the same way.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraFocus)commandInfo.Command).Far(this._area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラフォーカスストップ.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraFocusEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraFocusEnd() area=" + areaNo.ToString());
            // Stops a focus movement. This takes the same single channel argument as the other
            // focus calls.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraFocus)commandInfo.Command).End(this._area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラオートスタート.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraAutoStart(int areaNo, int fourPtzNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraAutoStart() area=" + areaNo.ToString());
            // Auto operations all use the one auto-pan command object. AutoPan is one of the calls
            // that also receives fourPtzNo.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAutoPan)commandInfo.Command).AutoPan(this._area[areaNo].imageInfo.cameraCH, fourPtzNo);
                }
            }
        }

        /// <summary>
        /// カメラオートオートトラック.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraAutoAutoTrack(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraAutoAutoTrack() area=" + areaNo.ToString());
            // AutoTrack takes only the channel, unlike AutoPan and PresetSequence.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAutoPan)commandInfo.Command).AutoTrack(this._area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラオートプリセットシーケンス.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraAutoPresetSequence(int areaNo, int fourPtzNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraAutoPresetSequence() area=" + areaNo.ToString());
            // PresetSequence forwards fourPtzNo along with the channel, in the same way as
            // AutoPan.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAutoPan)commandInfo.Command).PresetSequence(this._area[areaNo].imageInfo.cameraCH, fourPtzNo);
                }
            }
        }

        /// <summary>
        /// カメラオートソート.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraAutoSort(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraAutoSort() area=" + areaNo.ToString());
            // AutoSort is called with the channel only.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAutoPan)commandInfo.Command).AutoSort(this._area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラオートパトロール.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraAutoPatrol(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraAutoPatrol() area=" + areaNo.ToString());
            // The basic patrol takes the channel only. The extended form below adds a patrol
            // number.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAutoPan)commandInfo.Command).Patrol(this._area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラオートパトロール(拡張指示).
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraAutoPatrolExtend(int areaNo, int patrolNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraAutoPatrolExtended() area=" + areaNo.ToString());
            // The extended patrol passes the caller's patrolNo in place of a fourPtzNo, through
            // the same auto-pan command.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAutoPan)commandInfo.Command).PatrolExtend(this._area[areaNo].imageInfo.cameraCH, patrolNo);
                }
            }
        }


        /// <summary>
        /// カメラオートストップ.
        /// </summary>
        /// <param name="areaNo">エリア番号.</param>
        public void OperatesCameraAutoEnd(int areaNo, int fourPtzNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "OperatesCameraAutoEnd() area=" + areaNo.ToString());
            // Stopping auto operation passes fourPtzNo, unlike the zoom and focus End calls, which
            // take only the channel.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAutoPan)commandInfo.Command).End(this._area[areaNo].imageInfo.cameraCH, fourPtzNo);
                }
            }
        }

        #endregion        
    }
}
