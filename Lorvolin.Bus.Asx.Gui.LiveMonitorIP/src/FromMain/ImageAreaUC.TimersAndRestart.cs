/*
 * Timer tick handlers and area-control methods for a WinForms image area control. The handlers
 * drive info-bar renewal, marker clearing, fish-eye PTZ resends, periodic face tracking,
 * visibility-enhancement sends and a one-shot four-PTZ frame redraw. The stop and restart methods
 * find the areas showing an equipment (and, when a camera ID is given, only that camera's video
 * objects). They look up the equipment's Live, Play or ForcedStop command through CommandManager
 * and call it. They share _playState and _playBackTime: StopArea saves the replay time, and
 * DeleteAreaAndRestart and RestartFromNoGood use it to resume playback where it left off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        private void tmrInfoBarRenew_Tick(object sender, EventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrInfoBarRenew_Tick() Start");

            // The timer is switched off while the bar is updated, so setting Enabled again below
            // restarts the interval count from the end of the update.
            tmrInfoBarRenew.Enabled = false;

            UpdatesInfoBar();

            // Renewal continues only while _imageInformation is true, so clearing that flag stops
            // the timer after the current tick finishes.
            tmrInfoBarRenew.Enabled = _imageInformation;

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrInfoBarRenew_Tick() End");
            return;
        }

        private void tmrMarkerOff_Tick(object sender, EventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrMarkerOff_Tick() Start");

            // MarkerOff runs on every tick; this handler never changes the timer's Enabled state.
            MarkerOff();

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrMarkerOff_Tick() End");
            return;
        }

        /// <summary>
        /// 魚眼PTZ移動中に一定時間で再送を行う
        /// </summary>
        private void tmrFishEyePTZ_Tick(object sender, EventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "★★★tmrFishEyePTZTimer_Tick() Start direct=" + _moveWay + ", zoom=" + _zoom);

            // The timer stays off during the resend, and its final state comes from
            // _fishEyePTZTimer at the end of this handler. Any path that clears the flag ends the
            // resend cycle.
            tmrFishEyePTZ.Enabled = false;
            try
            {
                FishEyeReceiveModeType fishEyeReceiveMode;
                FishEyeDecodeModeType fishEyeImageMode;

                // Resends apply only when the receive mode is FishEye and the decode mode is
                // FishEyeCrop1 or FishEyeCrop4; every other combination clears the flag.
                GetFishEyeMode(_selectPositon, out fishEyeReceiveMode, out fishEyeImageMode);
                if ((fishEyeReceiveMode == FishEyeReceiveModeType.FishEye) && (
                    (fishEyeImageMode == FishEyeDecodeModeType.FishEyeCrop1) || 
                    (fishEyeImageMode == FishEyeDecodeModeType.FishEyeCrop4)))
                {
                    double pitch;

                    // A pan/tilt direction other than Non, or a nonzero zoom, means a move is
                    // still in progress; with neither, the flag is cleared and resending stops.
                    if ((_moveWay != PanTiltType.Non) || (_zoom != 0))
                    {
                        bool setPTZ = false;
                        bool setZoom = false;
                        if (_moveWay != PanTiltType.Non)
                        {
                            pitch = 0;
                            double paning = 0, tilting = 0;
                            // Pan, tilt and pitch rates are sent only when
                            // GetPosRateForFishEyeDecodeMode reports success; otherwise setPTZ
                            // stays false.
                            if (GetPosRateForFishEyeDecodeMode(_selectPositon, out paning, out tilting, out pitch, _moveWay, fishEyeImageMode))
                            {
                                setPTZ = SetFishEyeCropPitchingPTZ(_selectPositon, _fishEyeCropNumber, paning, tilting, pitch);
                            }
                        }

                        if (_zoom != 0)
                        {
                            setZoom = SetFishEyeZoomRate(_selectPositon, _fishEyeCropNumber, _zoom, true);
                        }

                        // Crop information is stored when at least one of the PTZ or zoom sends
                        // succeeded. If both fail while a move is still active, the flag is left
                        // as it was, so the timer keeps retrying.
                        if (setPTZ || setZoom)
                        {
                            KeepFishEyeCropInfo(_selectPositon, true);
                        }
                    }
                    else
                    {
                        _fishEyePTZTimer = false;
                    }
                }
                else
                {
                    _fishEyePTZTimer = false;
                }
            }
            catch (Exception exception)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFishEyePTZTimer_Tick() ★例外発生(タイマー停止) ex=" + exception);

                // Any exception in the resend stops the timer for good until something sets the
                // flag again.
                _fishEyePTZTimer = false;
            }

            tmrFishEyePTZ.Enabled = _fishEyePTZTimer;

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFishEyePTZTimer_Tick() End");
            return;
        }

       /// <summary>
       /// 顔追尾タイマ(Timer : Tickイベント)
       /// </summary>                                      
       /// <param name="sender">イベント元オブジェクト</param>                                
       /// <param name="e">Tickイベントの引数</param>                                        
       private void tmrFaceTrack_Tick(object sender, EventArgs e)
       {
           APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFaceTrack_Tick() START");

           // loopTimer measures only this tick's processing, which is used to shorten the next
           // interval. _stopWatch measures the whole tracking session.
           System.Diagnostics.Stopwatch loopTimer = new System.Diagnostics.Stopwatch();
           // Elapsed time is read before any work. Once it reaches _faceTrackDuration, the
           // detection block is skipped and the finally block ends the session.
           long elapsedTimer = _stopWatch.ElapsedMilliseconds;   // 経過時間
           bool errorflg = false;

           try
           {
               // 処理条件を確認
               _timerFaceTrack.Stop();
               loopTimer.Reset();
               loopTimer.Start();
               if (elapsedTimer < _faceTrackDuration)
               {
                   // Every slot gets a fresh object because ExecDetectWrap fills the array by
                   // reference; the slots that are not kept are disposed at the end.
                   Lorvolin.Bus.Asx.FW.Common.DetectResultAsm[] detectTrackResult = new Lorvolin.Bus.Asx.FW.Common.DetectResultAsm[MCT_MAX_DETECT_NUM];
                   for (int counter = 0; counter < MCT_MAX_DETECT_NUM; ++counter)
                   {
                       detectTrackResult[counter] = new Lorvolin.Bus.Asx.FW.Common.DetectResultAsm();
                   }
                   Lorvolin.Bus.Asx.FW.Common.CMCTImageContainerAsm monitorImages = new Lorvolin.Bus.Asx.FW.Common.CMCTImageContainerAsm();
                   int detectTrackResultNum = 0;

                   VideoImage currentVideo = GetVideoDecodeImage(this.SelectPositon);
                   // A missing frame or failed detection only sets errorflg. Processing continues,
                   // and with detectTrackResultNum still 0 the matching loop does nothing.
                   if(currentVideo == null || currentVideo.Image == null)
                   {
                       APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFaceTrack_Tick() GetVideoDecodeImage ERROR VideoImage or VideoImage.Image = null");
                       errorflg = true;
                   }
                   else if (false == _multiCameraTracking.ExecDetectWrap(currentVideo.Image, monitorImages.Count, ref monitorImages, ref detectTrackResult, ref detectTrackResultNum))
                   {
                       APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFaceTrack_Tick() ExecDetectWrap ERROR DetectReturnError");
                       errorflg = true;
                   }

                   int detectTrackingID = -1;
                   // Detections are matched against the trackingID of the first entry of
                   // _colTrackResult. A match is appended to that collection, and its index is
                   // kept so the disposal loop skips it.
                   for (int counter = 0; counter < detectTrackResultNum; ++counter)
                   {
                       if (_colTrackResult[0].trackingID == detectTrackResult[counter].trackingID)
                       {
                           detectTrackingID = counter;
                           _colTrackResult.Add(detectTrackResult[counter]);

                           // ログ出力(仮対応)
                           String result = "tmrFaceTrack_Tick() trackingID=" + detectTrackResult[counter].trackingID 
                                           + ", TopLeft=(" + detectTrackResult[counter].dispRect[0] + "," + detectTrackResult[counter].dispRect[1] + ")"
                                           + ", BottomRight=(" + (detectTrackResult[counter].dispRect[0] + detectTrackResult[counter].dispRect[2]) + "," + (detectTrackResult[counter].dispRect[1] + detectTrackResult[counter].dispRect[3]) + ")";
                           APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, result);
                       }
                   }

                   // メモリの開放
                   if(currentVideo == null || currentVideo.Image == null)
                   {
                       APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFaceTrack_Tick() ERROR VideoImage.Image = null");
                       errorflg = true;
                   }
                   else
                   {
                       // The decoded frame is disposed once detection is done, whether or not a
                       // face matched.
                       currentVideo.Image.Dispose();
                   }

                   if (monitorImages == null)
                   {
                       APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFaceTrack_Tick() ERROR image = null");
                       errorflg = true;
                   }
                   else
                   {
                       monitorImages.Dispose();
                   }

                   // 自動顔追尾停止要求が発生していない場合は次の処理を行う。
                   if (_stopWatch.IsRunning && !errorflg)
                   {
                       // The next tick is aimed to land one full interval after this tick began,
                       // with a floor at the minimum. For example, with _faceTrackInterval 200 and
                       // MIN_TIMER_INTERVAL 50, a 30 ms pass is at most 150, so Interval becomes
                       // 170. A 160 ms pass exceeds 150, so Interval becomes 50.
                       if (loopTimer.ElapsedMilliseconds <= (_faceTrackInterval - MIN_TIMER_INTERVAL))
                       {
                           _timerFaceTrack.Interval = (int)(_faceTrackInterval - loopTimer.ElapsedMilliseconds);
                       }
                       else
                       {
                           _timerFaceTrack.Interval = MIN_TIMER_INTERVAL;
                       }

                       _timerFaceTrack.Start();
                   }

                   // The result now held in _colTrackResult is not disposed, because that
                   // collection owns it; all other slots are released.
                   for (int counter = 0; counter < MCT_MAX_DETECT_NUM; ++counter)
                   {
                       if (counter != detectTrackingID)
                       {
                           detectTrackResult[counter].Dispose();
                       }
                   }
               }
           }
           catch (Exception ex)
           {
               System.Console.WriteLine(ex.ToString());
               APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFaceTrack_Tick() Exception Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
               errorflg = true;
           }
           finally
           {
               // The session ends when the duration is used up or any step failed. Resetting
               // _stopWatch makes IsRunning false, the detection window is closed if shown, and
               // MainFormEnableSet receives the error flag so the main screen becomes usable
               // again.
               if (elapsedTimer >= _faceTrackDuration || errorflg)
               {
                   _stopWatch.Reset();
                   // 顔追尾Windowが表示されている場合は非表示とする 
                   if (_faceDetectWindow != null)
                   {
                       _faceDetectWindow.Close(false);
                       _faceDetectWindow = null;
                   }

                   // メイン画面にイベントを通知して、操作可能とする
                   bool result = MainFormEnableSet(errorflg);
                   APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFaceTrack_Tick() MainFormEnableSet result = " + result);
               }

               loopTimer.Stop();

               APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "tmrFaceTrack_Tick() END");
           }
       }
        private void _timerVisibilityEnhancement_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the send so the next interval counts from its end; it
            // restarts only while _timerVisibilityEnhancementStopFlg is false.
            _timerVisibilityEnhancement.Stop();
            SendVisibilityEnhancement();
            if(_timerVisibilityEnhancementStopFlg == false)
            {
                _timerVisibilityEnhancement.Start();
            }
        }
        private void _draw4PtzFrameTimer_Tick(object sender, EventArgs e)
        {
            if(_draw4PtzFrameTimer != null)
            {
                // This timer acts as one-shot: it stops itself on every tick and draws at most
                // once.
                _draw4PtzFrameTimer.Stop();
                FishEyeReceiveModeType fishEyeReceiveMode;
                FishEyeDecodeModeType fishEyeImageMode;

                GetFishEyeMode(this._selectPositon, out fishEyeReceiveMode, out fishEyeImageMode);

                // The frames are drawn either for a fish-eye stream decoded as four crops or for a
                // stream received already as four crops.
                if ((fishEyeReceiveMode == FishEyeReceiveModeType.FishEye && FishEyeDecodeModeType.FishEyeCrop4 == fishEyeImageMode) ||
                    (FishEyeReceiveModeType.FishEyeCrop4 == fishEyeReceiveMode))
                {
                    Draw4PtzFrame(this._selectPositon);
                }
            }
        }

        /// <summary>
        /// 機器照会で変更になったエリアを削除して、再スタートする。
        /// </summary>
        /// <param name="equipmentId">包括ID</param>
        /// <param name="cameraId">カメラＩＤ</param>
        public void DeleteAreaAndRestart(Int32 equipmentId, Int32 cameraId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() Start");



            // A negative area number means the equipment and camera are not shown in any area, so
            // nothing is deleted or restarted.
            Int32 areaNo = GetAreaNo(equipmentId, cameraId);
            if (areaNo >= 0)
            {
                // Outside live mode, playback is paused and the slowest area's time is captured
                // before the area is deleted, so playback can resume from that point. A null time
                // falls back to recovery play below.
                if (this._playState != PlayStateType.Live)
                {
                    Pause();
                    _playBackTime = AcquiresSlowestAreaTime();
                    if (_playBackTime == null)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() 再生時刻取得できず");
                    }
                }


                // The deletion reason depends on CheckSameEquipmentInAreaNo. UIDChanged is passed
                // when it returns true, which the log text ties to keeping the UID; NotError is
                // passed otherwise.
                if (CheckSameEquipmentInAreaNo(areaNo))
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() UID保持でライブor再生停止");
                    DeleteImageArea(areaNo, NetworkErrorStatus.UIDChanged);
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() UID破棄でライブor再生停止");
                    DeleteImageArea(areaNo, NetworkErrorStatus.NotError);
                }

                // A nonzero result from CreateArea is reported to the main application through a
                // ReturnInfo carrying the area number. The report is sent only when the
                // MainAPRemoteObject client is registered.
                if (CreateArea(areaNo, 0) != 0)
                {
                    ReturnInfo returnInfo =
                        new ReturnInfo(11,
                                       0,
                                       0,
                                       null,
                                       new Int32[] { areaNo });
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                    }
                }

				// AxChangeASR500 is called after the area is recreated and before any stream is
				// restarted.
				AxChangeASR500();
                // The restart follows the mode captured in _playState: Live restarts the one area,
                // while the playback modes jump back to the saved time or fall back to recovery
                // play.
                switch (_playState)
                {
                    case PlayStateType.Live:
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() ライブ開始");
                        StartLiveSelectArea(areaNo, false);
                        break;

                    case PlayStateType.Play:
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() 再生開始");
                        if (_playBackTime != null)
                        {
                            bool startFlag = false;
                            // Playback starts with startFlag true only in a multi-area layout when
                            // SettingData's PlayStreamMode is 1.
                            if( (this.AreaMode != AreaModeType.OneArea) && SettingData.Instance.PlayStreamMode == 1)
                            {
                                startFlag = true;
                            }
                            GoToPlay(_playBackTime, SdSearchStatus.SD_NOT_SEARCH, startFlag);
                        }
                        else
                        {
                            StartRecoveryPlay();
                        }
                        break;

                    case PlayStateType.PlaySD:
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() SD再生開始");

                        if (_playBackTime != null)
                        {
                            // SD playback resumes with SD_MARKING search status and startFlag
                            // false.
                            GoToPlay(_playBackTime, SdSearchStatus.SD_MARKING, false);
                        }
                        else
                        {
                            StartRecoveryPlay();
                        }
                        break;

                    default:
                        // Any other state is only logged, and the recreated area is left without a
                        // stream.
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() ★状態エラー _playState=" + ((int)_playState).ToString("d"));
                        break;
                }
            }
            else
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() ★指定レコーダー＆カメラはエリアに存在しません");
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "DeleteAreaAndRestart() End");

            return;
        }
        /// <summary>
        /// すべてのイメージエリアを停止する。
        /// </summary>
        public void StopAllArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "StopAllArea() Start");

            StopAllImage(NetworkErrorStatus.NotError);

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "StopAllArea() End");
            return;
        }
        /// <summary>
        /// 機器照会で異常受信の通知が来たときに、エリアを停止する
        /// </summary>
        /// <param name="equipmentId">包括ID</param>
        /// <param name="cameraId">カメラＩＤ</param>
        /// <param name="networkErrorStatus">異常の種類</param>
        public void StopArea(Int32 equipmentId, Int32 cameraId, NetworkErrorStatus networkErrorStatus, bool statusReset)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "StopArea() Start equipmentId=" + equipmentId.ToString("d") + ", cameraId=" + cameraId.ToString("d"));

            // A non-null replay time overwrites _playBackTime, so a later restart can resume
            // playback from the moment of the stop.
            AsDateTime replayTime = AcquiresReplayTime();
            if (replayTime != null)
            {
                _playBackTime = replayTime;
            }

            // All areas showing this equipment; with a camera ID, each area's video list is
            // narrowed below before any stop command runs.
            System.Collections.Generic.List<VideoCtrs> viewVideos = GetVideoCtrList(equipmentId);

            // This check runs before the list is narrowed. A ConnectError for a given camera
            // becomes ConnectErrorForPTZCamera when the first area held more than one video
            // object.
            if (cameraId != 0 && viewVideos.Count != 0 && viewVideos[0].iVideoActiveX.Count > 1 
                && networkErrorStatus == NetworkErrorStatus.ConnectError)
            {
                networkErrorStatus = NetworkErrorStatus.ConnectErrorForPTZCamera;
            }

            if (cameraId != 0)
            {
                foreach (VideoCtrs videoCtr in viewVideos)
                {
                    // The list is walked from the end so each Remove does not shift entries that
                    // have not been checked yet. Every video object whose CameraId differs from
                    // cameraId is dropped.
                    for (int deleteIdex = videoCtr.iVideoActiveX.Count - 1;
                        deleteIdex >= 0;
                        deleteIdex--)
                    {
                        if (videoCtr.iVideoActiveX[deleteIdex].CameraId != cameraId)
                        {
                            videoCtr.iVideoActiveX.Remove(videoCtr.iVideoActiveX[deleteIdex]);
                        }
                    }
                }
            }
            foreach (VideoCtrs videoCtr in viewVideos)
            {
                Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter queryCommandParameter = new Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtr.EquipmentId;

                // An area left with no video objects ends the whole method at once. Later areas
                // are not stopped, and the list is not cleared.
                if (videoCtr.iVideoActiveX.Count == 0)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    System.Console.WriteLine("ImageAreaUC.StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    return;
                }
                try
                {
                    // Failures while clearing LeaveImageEnable are logged and do not prevent the
                    // stop.
                    videoCtr.iVideoActiveX[0].LeaveImageEnable = 0;
                }
                catch (Exception ex)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "ctr.iVideoActiveX[0].LeaveImageEnableでエラー "+ex.Message);
                }

                // When PC-MOR checking is on and the MOR text is shown, the title is deleted and
                // the text flag is cleared before stopping.
                if (_pcMorCheckFlag && videoCtr.iVideoActiveX[0].MorTextEnable)
                {
                    videoCtr.iVideoActiveX[0].DeleteTitle(4);
                    videoCtr.iVideoActiveX[0].MorTextEnable = false;
                }
                // The stop command is chosen from the first video object's status: Live uses
                // StopLive and Play uses StopPlay. A stopped area gets ForcedStop only when there
                // is no network error. Any other status sends nothing.
                if (videoCtr.iVideoActiveX[0].Status.Equals(VideoActiveXStatus.Live))
                {
                    Lorvolin.Bus.Asx.FW.Common.CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParameter);
                    if (commandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Successful)
                    {
                        ((ILive)commandInfo.Command).StopLive(videoCtr.iVideoActiveX.ToArray(), networkErrorStatus, _shareMemName, _ProcNo, _shareMemMutex, statusReset);
                    }
                    commandInfo = null;
                }
                else if (videoCtr.iVideoActiveX[0].Status.Equals(VideoActiveXStatus.Play))
                {
                    Lorvolin.Bus.Asx.FW.Common.CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
                    if (commandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Successful)
                    {
                        ((IPlay)commandInfo.Command).StopPlay(videoCtr.iVideoActiveX.ToArray(), networkErrorStatus, _shareMemName, _ProcNo, _shareMemMutex, _parentimageCount);
                    }
                    commandInfo = null;
                }
                else if (videoCtr.iVideoActiveX[0].Status.Equals(VideoActiveXStatus.Stop)
                    && networkErrorStatus == NetworkErrorStatus.NotError)
                {
                    // 転送が封じられるとライブ伝送していないため停止処理がLive(停止中画像を要求）になる場合があった。
                    // ライブから再生になるの防止のためForcedStop対応。
                    Lorvolin.Bus.Asx.FW.Common.CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand("ForcedStop", queryCommandParameter);
                    if (commandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Successful)
                    {
                        ((IForcedStop)commandInfo.Command).ForcedStop(videoCtr.iVideoActiveX.ToArray(), this._shareMemName, videoCtr.AreaNo, _shareMemMutex, networkErrorStatus);
                    }
                    commandInfo = null;
                }
            }
            // The list is emptied and released once every area has been handled.
            viewVideos.Clear();
            viewVideos = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "StopArea() End equipmentId=" + equipmentId.ToString("d") + ", cameraId=" + cameraId.ToString("d"));
        }
        /// <summary>
        /// 対象機器のヘルスチェック状態を対象画像領域に対して通知する。
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="HealthCheckResult"></param>
        public void HealthCheckStatusSet(Int32 equipmentId, HealthCheckStatus HealthCheckResult)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "HealthCheckStatusSet()");
            // Each area showing the equipment receives the health status through its equipment's
            // Live command; hasExecuted records whether any notification was delivered.
            System.Collections.Generic.List<VideoCtrs> viewVideos = GetVideoCtrList(equipmentId);
            bool hasExecuted = false;

            foreach (VideoCtrs videoCtr in viewVideos)
            {
                Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter queryCommandParameter = new Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtr.EquipmentId;


                // An area with no video objects returns immediately. Later areas and the
                // equipment-level fallback below are both skipped.
                if (videoCtr.iVideoActiveX.Count == 0)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    System.Console.WriteLine("ImageAreaUC.StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    return;
                }

                Lorvolin.Bus.Asx.FW.Common.CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand("Live", queryCommandParameter);
                if (commandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Successful)
                {
                    // ヘルスチェックの通知
                    ((ILive)commandInfo.Command).HealthCheckStatusSet(HealthCheckResult);
                    hasExecuted = true;
                }
            }

            // LIVEインスタンスがViewVideo経由で取れなかった場合。
            // PC-MOR機器(複数カメラのインスタンスを持った、親ViewVideo)の場合に子の分が見つからない場合。
            if (!hasExecuted)
            {
                // The fallback queries the Live command by the given equipment ID directly. It
                // runs when no area was found or no area's command lookup succeeded.
                Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter queryCommandParameter = new Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter();
                queryCommandParameter.EquipmentId = equipmentId;
                Lorvolin.Bus.Asx.FW.Common.CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand("Live", queryCommandParameter);
                if (commandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Successful)
                {
                    // ヘルスチェックの通知
                    ((ILive)commandInfo.Command).HealthCheckStatusSet(HealthCheckResult);
                }
            }

            viewVideos.Clear();
            viewVideos = null;
        }
        /// <summary>
        /// 画像の再開始を行う
        /// </summary>
        public void Restart()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "Restart() Start");

            // Every area is restarted with the argument false, and no equipment or camera filter
            // is applied.
            RestartAllArea(false);

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "Restart() End");
            return;
        }
        /// <summary>
        /// 画像の再開始を行う
        /// ネットワーク以外異常により指定機器・カメラだけ再開する。
        /// </summary>
        public void RestartFromNoGood(Int32 equipmentId, Int32 cameraId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "RestartFromNoGood() Start");

            // Areas showing the equipment are narrowed to the given camera exactly as in StopArea,
            // so only that camera's video objects are restarted.
            System.Collections.Generic.List<VideoCtrs> viewVideos = GetVideoCtrList(equipmentId);

            if (cameraId != 0)
            {
                foreach (VideoCtrs videoCtr in viewVideos)
                {
                    for (int deleteIdex = videoCtr.iVideoActiveX.Count - 1;
                        deleteIdex >= 0;
                        deleteIdex--)
                    {
                        if (videoCtr.iVideoActiveX[deleteIdex].CameraId != cameraId)
                        {
                            videoCtr.iVideoActiveX.Remove(videoCtr.iVideoActiveX[deleteIdex]);
                        }
                    }
                }
            }

            foreach (VideoCtrs videoCtr in viewVideos)
            {
                Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter queryCommandParameter = new Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtr.EquipmentId;

                // As in StopArea, an empty video list in any area ends the whole restart at once.
                if (videoCtr.iVideoActiveX.Count == 0)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "RestartFromNoGood()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    System.Console.WriteLine("ImageAreaUC.StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "RestartFromNoGood() End");
                    return;
                }
                // The restart path follows _playState. Live restarts the stream directly, and
                // playback resumes from _playBackTime when one was saved. States other than Live,
                // Play and PlaySD restart nothing.
                switch (this._playState)
                {
                    case PlayStateType.Live:
                        Lorvolin.Bus.Asx.FW.Common.CommandInfo liveCommandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParameter);
                        if (liveCommandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Successful)
                        {
                            foreach (Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX videoActiveX in videoCtr.iVideoActiveX)
                            {
                                // Each video object gets its fish-eye crop settings before the
                                // stream starts.
                                SetFishEyeCropBeforeStartLive(videoActiveX, PlayStateType.Live);

                                // MOR text is removed only when PC-MOR checking is on, the learn
                                // state is -1, the text is shown and the initial learn mode is not
                                // 2.
                                if (_pcMorCheckFlag && videoActiveX.PCMORLearnStat == -1 
                                    && videoActiveX.MorTextEnable 
                                    && videoActiveX.MORInitialLearnMode != 2)
                                {
                                    videoActiveX.DeleteTitle(4);
                                    videoActiveX.MorTextEnable = false;
                                }
                                // Fixed zoom is enabled only when _liveIndex is 10, the layout is
                                // a single area and _imageDisplayMethod is not 2.
                                if (_liveIndex == 10 && this._areaMode == AreaModeType.OneArea
                                    && _imageDisplayMethod != 2)
                                {
                                    this.SetFixedZoomEnable(videoActiveX);
                                }
                            }
                            // StartLive's result is stored as the area's live flag, so a failed
                            // start leaves isLive false for that area.
                            bool isLive = ((ILive)liveCommandInfo.Command).StartLive(videoCtr.iVideoActiveX.ToArray(), this._parentimageCount, this._shareMemName, videoCtr.AreaNo, this._shareMemMutex, false);
                            _area[videoCtr.AreaNo].imageInfo.isLive = isLive;
                        }
                        liveCommandInfo = null;
                        break;

                    case PlayStateType.Play:
                    case PlayStateType.PlaySD:
                        // The saved time is copied to a local variable once; every area in this
                        // loop resumes from that same time.
                        AsDateTime playTime = _playBackTime;
                        if (playTime != null)
                        {
                            // Play resumes with SD_NOT_SEARCH and PlaySD resumes with SD_MARKING,
                            // both limited to this area's video objects.
                            if (this._playState == PlayStateType.Play)
                            {
                                GoToPlay(videoCtr.iVideoActiveX.ToArray(), playTime, SdSearchStatus.SD_NOT_SEARCH, videoCtr.AreaNo);
                            }
                            else
                            {
                                GoToPlay(videoCtr.iVideoActiveX.ToArray(), playTime, SdSearchStatus.SD_MARKING, videoCtr.AreaNo);
                            }
                        }
                        else
                        {
                            // With no saved time, the equipment's Play command is used directly,
                            // after the same crop and MOR-text preparation as in live mode.
                            Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter queryCommandParameterForPlay = new Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter();
                            queryCommandParameterForPlay.EquipmentId = videoCtr.EquipmentId;

                            Lorvolin.Bus.Asx.FW.Common.CommandInfo playCommandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameterForPlay);
                            if (playCommandInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Successful)
                            {
                                foreach (Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX videoActiveX in videoCtr.iVideoActiveX)
                                {
                                    SetFishEyeCropBeforeStartLive(videoActiveX, PlayStateType.Play);

                                    if (_pcMorCheckFlag && videoActiveX.PCMORLearnStat == -1
                                        && videoActiveX.MorTextEnable
                                        && videoActiveX.MORInitialLearnMode != 2)
                                    {
                                        videoActiveX.DeleteTitle(4);
                                        videoActiveX.MorTextEnable = false;
                                    }
                                }
                                IPlay ipa = (IPlay)playCommandInfo.Command;
                                // Normal playback uses StartRecoveryPlay. SD playback instead
                                // jumps to a fixed date constant with SD_MARKING status.
                                if (this._playState == PlayStateType.Play)
                                {
                                    ipa.StartRecoveryPlay(videoCtr.iVideoActiveX.ToArray(), this._parentimageCount, this._shareMemName, videoCtr.AreaNo, this._shareMemMutex, false);
                                }
                                else
                                {
                                    ipa.GoToDate(videoCtr.iVideoActiveX.ToArray(), new AsDateTime(new DateTime(2035, 12, 31, 23, 59, 59), 0, false), SdSearchStatus.SD_MARKING, this._parentimageCount, this._shareMemName, videoCtr.AreaNo, this._shareMemMutex, 0, 0, false);
                                }
                                ipa = null;
                            }
                            queryCommandParameterForPlay = null;
                            playCommandInfo = null;
                        }
                        break;
                }
                queryCommandParameter = null;
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG_3, "RestartFromNoGood() End");
            return;
        }
    }
}
