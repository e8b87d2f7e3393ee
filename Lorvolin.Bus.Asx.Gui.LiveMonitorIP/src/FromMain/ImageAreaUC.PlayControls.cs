/*
 * Playback side of the image area control: it starts single-area and multi-area playback at a
 * given time, switches between live and playback states, and forwards trick-play commands
 * (reverse, fast, skip, frame, pause, jump, go-to-time) to the play command of each equipment. The
 * shared field _playState drives everything: start methods set it before calling AxChangeASR500
 * and dispatching, and trick-play methods do nothing while it is Live. Per-equipment dispatch
 * follows one path each time: GetVideoCtrList groups the video controls, CommandManager returns
 * the COMMANDNAME_PLAY command for each equipment ID, and each control gets its fisheye crop and
 * MOR text handling before the IPlay call. PlayStreamType, which the go-to methods set, chooses
 * the stream that later jumps in Play state use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region [Definition]

        /// <summary>
        /// 単映像 再生処理
        /// </summary>
        /// <param name="imageInfo">再生するカメラ情報</param>
        /// <param name="gotoTime">再生を開始する時刻</param>
        /// <param name="sdSearchStatus">SD検索ステータス</param>
        public void StartPlaySingularImageForSearch(ImageAreaUC.ImageInfo imageInfo, AsDateTime gotoTime,
                                        SdSearchStatus sdSearchStatus, int areaNo)
        {
            // The area number is logged in decimal ("d") so start and end entries for the same
            // area can be paired.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartPlaySingularImageForSearch() Start" + " area=" + areaNo.ToString("d"));

            // Camera info for the area is recorded before the duplicate checks and the release
            // below, so the area is already reconfigured when it is freed.
            SetCameraInfo(imageInfo, areaNo);

            // The two checks short-circuit: the equipment-ID check runs only when the area-number
            // check is false, and either one being true chooses the CommEnd release.
            if (CheckSameEquipmentInAreaNo(areaNo) || CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
            {
                DeleteImageArea(areaNo, NetworkErrorStatus.CommEnd);  // 重複している場合は CommEnd で開放
            }
            else
            {
                DeleteImageArea(areaNo, NetworkErrorStatus.NoError);  // 重複していない場合は NoError で開放      
            }

            // None gives ordinary Play, and any other search status gives PlaySD. The state is set
            // before CreateArea and the restart so that both run under the new mode.
            if (sdSearchStatus.Equals(SdSearchStatus.None))
            {
                _playState = ImageAreaUC.PlayStateType.Play;
            }
            else
            {
                _playState = ImageAreaUC.PlayStateType.PlaySD;
            }

            // A nonzero result from CreateArea counts as failure. The method still goes on to
            // restart and resize after reporting it.
            int errorCode = CreateArea(areaNo, imageInfo.streamType);
            if (errorCode != 0)
            {
                // The failure is sent to the main application only if its remote object client is
                // registered. Otherwise it is dropped without a log entry, and execution continues
                // in both cases.
                ReturnInfo notifyInfo = new ReturnInfo(11, 0, 0, (EquipmentModel)null, new int[] { areaNo });
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(notifyInfo);
                }
            }

            // As in the other start methods, this call comes after the play state has been chosen.
            AxChangeASR500();

            // The start time goes into the shared field before the restart, because the restart
            // call receives only the stream type.
            _playBackTime = gotoTime;

            // 再再生　※S-2010で送りされた動作
            RestartAllAreaForSearch(imageInfo.streamType);

            // The info bar and the layout are refreshed only after all areas have been restarted.
            UpdatesInfoBar();

            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartPlaySingularImageForSearch() End" + " area=" + areaNo.ToString("d"));
        }

        /// <summary>
        /// 多映像再生処理
        /// ※但し、同一カメラの多映像選択時を除く
        /// </summary>
        /// <param name="areaModeIP">格子に関するモード</param>
        /// <param name="imageInfo">再生するカメラ情報</param>
        /// <param name="gotoTime">再生を開始する時刻</param>
        public void StartPlayIPMultitudeImage(ImageAreaUC.AreaModeType areaModeIP, ImageAreaUC.ImageInfo[] imageInfo, AsDateTime gotoTime,
                                                ImageAreaUC.PlayMode playMode)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartPlayMultitudeImage() Start");

            // Existing image info is cleared and the new camera info applied before the area count
            // is validated. If validation fails below, those changes and the new play state remain
            // even though nothing restarts.
            ClearAllImageInfo();

            SetIPCameraInfo(areaModeIP, imageInfo);

            // Only PlayMode.SDPlay selects PlaySD. Every other mode falls back to ordinary Play.
            if (PlayMode.SDPlay == playMode)
            {
                _playState = ImageAreaUC.PlayStateType.PlaySD;
            }
            else
            {
                _playState = ImageAreaUC.PlayStateType.Play;
            }


            // areaCount starts at 0, and a mode not listed in the switch leaves it there, so such
            // a mode passes the check only with an empty array. Example: FourCMode gives 4, so
            // four ImageInfo entries continue, while nine return early.
            int areaCount = 0;
            switch (areaModeIP)
            {
                // 1画面
                case AreaModeType.OneMode:
                    areaCount = 1;
                    break;

                // 2画面
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    areaCount = 2;
                    break;

                //Add for change 4 slot to 4a,4b,4c,4d
                // 4画面
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:

                    areaCount = 4;
                    break;

                //Add for change 5 slot to 5a
                // 5画面
                case AreaModeType.FiveMode:
                case AreaModeType.FiveAMode:
                    areaCount = 5;
                    break;

                //Add for change 6 slot to 6a,6b,6c
                // 6画面
                case AreaModeType.SixMode:
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                    areaCount = 6;
                    break;

                // 9画面
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    areaCount = 9;
                    break;

                //Add for change 12 slot to 12a,12b
                // 12画面
                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                    areaCount = 12;
                    break;

                // 16画面
                case AreaModeType.SixteenMode:
                    areaCount = 16;
                    break;

                // 25画面
                case AreaModeType.TwentyFiveMode:
                    areaCount = 25;
                    break;

                // 36画面
                case AreaModeType.ThirtySixMode:
                    areaCount = 36;
                    break;

                // 49画面
                case AreaModeType.FortyNineMode:
                    areaCount = 49;
                    break;

                // 64画面
                case AreaModeType.SixtyFourMode:
                    areaCount = 64;
                    break;

                // 3画面
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    areaCount = 3;
                    break;
                // 7画面
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    areaCount = 7;
                    break;
                // 10画面
                case AreaModeType.TenMode:
                    areaCount = 10;
                    break;

                //Add for change 13 slot to 13a,13b,13c
                // 13画面
                case AreaModeType.ThirteenMode:
                    areaCount = 13;
                    break;
            }

            //上記処理でのエリア数と引数の数が異なる場合、処理を抜ける
            if (imageInfo.Length != areaCount)
            {
                // Early return without the End log, and without updating _areaMode or the playback
                // time.
                return;
            }

            // The area mode is stored only after the count matches, and ChangesAreaMode runs after
            // it so the layout follows the validated mode.
            _areaMode = areaModeIP;

            ChangesAreaMode(); //See Code in LMIP Control

            // The time is set before RestartAllArea(false), which takes no time argument.
            _playBackTime = gotoTime;

            // 再再生　※S-2010で送りされた動作
            RestartAllArea(false);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartPlayMultitudeImage() End");
        }

        /// <summary>
        /// 再生
        /// </summary>
        public void StartPlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartPlay() Start");

            // Live streams are ended with CommEnd before playback begins. In any other state the
            // existing streams are left alone.
            if (_playState == ImageAreaUC.PlayStateType.Live)
            {
                StopAllImage(NetworkErrorStatus.CommEnd);
            }
            // An SD playback state is kept as it is, and any other state, including Live, becomes
            // Play.
            if(_playState != ImageAreaUC.PlayStateType.PlaySD)
            {
            _playState = ImageAreaUC.PlayStateType.Play;
            }
            AxChangeASR500();

            // The StartPlay command goes to every area through ExecutivePlayCommand, and the
            // layout is refreshed afterwards.
            ExecutivePlayCommand(ImageAreaUC.PlayCommand.StartPlay);

            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartPlay() End");
        }
        /// <summary>
        ///RecoveryPlaying
        /// </summary>
        public void StartRecoveryPlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartPlay() Start");

            // Same sequence as StartPlay. Only the command sent differs.
            if (_playState == ImageAreaUC.PlayStateType.Live)
            {
                StopAllImage(NetworkErrorStatus.CommEnd);
            }
            if (_playState != ImageAreaUC.PlayStateType.PlaySD)
            {
                _playState = ImageAreaUC.PlayStateType.Play;
            }
            AxChangeASR500();

            // StartRecoveryPlay is the one step that differs from StartPlay.
            ExecutivePlayCommand(ImageAreaUC.PlayCommand.StartRecoveryPlay);

            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartPlay() End");
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void StopPlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StopPlay() Start"); //CNC_2_94_5_16.07.08
            // Stopping does nothing when already Live. Otherwise the stop command is sent while
            // the state still says playback, and only then is the state switched to Live and the
            // areas restarted.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommand(ImageAreaUC.PlayCommand.StopPlay);
                _playState = ImageAreaUC.PlayStateType.Live;
                AxChangeASR500();
                // DoNotSelectFlagをFalseに。
                RestartAllArea(false);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StopPlay() End");
        }

        /// <summary>
        /// 逆再生
        /// </summary>
        public void BackPlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackPlay() Start");
            // Reverse play, like every trick-play method below, is ignored in Live state and
            // passes straight through to ExecutivePlayCommand in Play or PlaySD.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommand(ImageAreaUC.PlayCommand.BackPlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackPlay() End");
        }

        /// <summary>
        /// 早送り
        /// </summary>
        public void FastPlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "FastPlay() Start");
            // Fast forward. Ignored while Live.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommand(ImageAreaUC.PlayCommand.FastPlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "FastPlay() End");
        }

        /// <summary>
        /// 早戻し
        /// </summary>
        public void BackFastPlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackFastPlay() Start");
            // Fast reverse. Ignored while Live.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommand(ImageAreaUC.PlayCommand.BackFastPlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackFastPlay() End");
        }

        /// <summary>
        /// 次の映像
        /// </summary>
        public void Skip()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Skip() Start");
            // Skip to the next recording. Only in a playback state.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommand(ImageAreaUC.PlayCommand.Skip);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Skip() End");
        }

        /// <summary>
        /// 前の映像
        /// </summary>
        public void BackSkip()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackSkip() Start");
            // Skip to the previous recording. Only in a playback state.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommand(ImageAreaUC.PlayCommand.BackSkip);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackSkip() End");
        }

        /// <summary>
        /// 次のコマ
        /// </summary>
        public void FramePlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "FramePlay() Start");
            // Single frame forward. No effect while Live.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommand(ImageAreaUC.PlayCommand.FramePlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "FramePlay() End");
        }

        /// <summary>
        /// 前のコマ
        /// </summary>
        public void BackFramePlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackFramePlay() Start");
            // Single frame back. No effect while Live.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommand(ImageAreaUC.PlayCommand.BackFramePlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackFramePlay() End");
        }

        /// <summary>
        /// ジャンプ
        /// </summary>
        /// <param name="interval"></param>
        public void Jump(TimeSpan interval)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Jump() Start");
            // Jumps take an interval and go through ExecutivePlayCommandJump, which picks the
            // stream and search status from the current play state.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommandJump(ImageAreaUC.PlayCommand.Jump, interval);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Jump() End");
        }

        /// <summary>
        /// 逆ジャンプ
        /// </summary>
        /// <param name="interval"></param>
        public void BackJump(TimeSpan interval)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackJump() Start");
            // Backward jump through the same path as Jump, with the same interval handling.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommandJump(ImageAreaUC.PlayCommand.BackJump, interval);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackJump() End");
        }

        /// <summary>
        /// 一時停止
        /// </summary>
        public void Pause()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Pause() Start");
            // Pause is sent only during playback, and the play state is not changed.
            if (_playState != ImageAreaUC.PlayStateType.Live)
            {
                ExecutivePlayCommand(ImageAreaUC.PlayCommand.Pause);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Pause() End");
        }

        /// <summary>
        /// 最新の映像
        /// </summary>
        public void GoToLast()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToLast() Start");

            // Unlike StartPlay, this forces Play even from PlaySD, so going to the latest image
            // always leaves SD playback.
            if (_playState == ImageAreaUC.PlayStateType.Live)
            {
                StopAllImage(NetworkErrorStatus.CommEnd);
            }

            _playState = ImageAreaUC.PlayStateType.Play;
            AxChangeASR500();

            ExecutivePlayCommand(ImageAreaUC.PlayCommand.GoToLast);

            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToLast() End");
        }

        /// <summary>
        /// 指定の映像
        /// </summary>
        /// <param name="gotoTime">開始映像日時</param>
        /// <param name="sdSearchStatus">SD検索ステータス</param>
        /// <param name="st2">2stream再生フラグ</param>
        public void GoToPlay(AsDateTime gotoTime, SdSearchStatus sdSearchStatus, bool st2 = false)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlay() Start");

            // Leaving Live first ends the live streams with CommEnd so playback can take the areas
            // over.
            if(_playState == ImageAreaUC.PlayStateType.Live)
            {
                StopAllImage(NetworkErrorStatus.CommEnd);
            }
            // None gives Play, and any other search status gives PlaySD.
            if(sdSearchStatus == SdSearchStatus.None)
            {
            _playState = ImageAreaUC.PlayStateType.Play;
            }
            else
            {
            _playState = ImageAreaUC.PlayStateType.PlaySD;
            }
            AxChangeASR500();

            // Each entry groups the video controls of one equipment and its area number, so every
            // equipment gets its own play command.
            List<VideoCtrs> vl = GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in vl)
            {
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;
                // If an equipment's play command is not in Normal status, that group is skipped
                // with no log entry and the others still play.
                CommandInfo commInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
                if (commInfo.CommandStatus == CommandStatus.Normal)
                {
                    // The fisheye crop is always prepared for Play, even in PlaySD. The MOR title
                    // is removed only when _pcMorCheckFlag is set, PCMORLearnStat is -1,
                    // MorTextEnable is true and MORInitialLearnMode is not 2, and MorTextEnable is
                    // then cleared.
                    foreach (IVideoActiveX óVideoActiveX in videoCtrs.iVideoActiveX)
                    {
                        SetFishEyeCropBeforeStartLive(óVideoActiveX, ImageAreaUC.PlayStateType.Play);

                        // MORText削除
                        if (_pcMorCheckFlag && óVideoActiveX.PCMORLearnStat == -1 && óVideoActiveX.MorTextEnable && (óVideoActiveX.MORInitialLearnMode != 2))
                        {
                            óVideoActiveX.DeleteTitle(4);

                            // MORText表示可能状態となるので、復活させる。(アベパフォ回避のため)
                            óVideoActiveX.MorTextEnable = false;
                        }
                    }
                    ((IPlay)commInfo.Command).GoToDate(videoCtrs.iVideoActiveX.ToArray(), EquipmentManager.ToAsDateTime(videoCtrs.EquipmentId, gotoTime.LocalTime), sdSearchStatus, _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, 0, 0, st2);
                    // The stream type is recorded per played group, 2 for the second stream and 1
                    // otherwise, and later Play-state jumps read it. If no group had a Normal
                    // command, the previous value stays. The target time was converted per
                    // equipment from its local time.
                    PlayStreamType = st2 ? 2 : 1;
                }
            }
            // The list is emptied and dropped after use. Only the local reference is affected.
            vl.Clear();
            vl = null;

            ReSizeArea();

            // Audio availability for the selected area is rechecked after all areas have been
            // repositioned.
            CheckSelectAreaExtractionAudioEnable(true);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlay() End");
        }

        /// <summary>
        /// 任意の映像の再生を開始
        /// （主に再再生用に使用）
        /// </summary>
        /// <param name="gotoTime"></param>
        /// <param name="sdSearchStatus"></param>
        /// <param name="StreamType"></param>
        public void GoToPlayForSearch(AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int StreamType = 1)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlayForSearch() Start");
            // Only a StreamType of exactly 2 selects the second stream. 1, 0 or any other value
            // plays the first.
            bool SecondStream = StreamType == 2 ? true : false;

            // Unlike GoToPlay, Live streams are not stopped here, so the caller must already have
            // released or restarted the areas.
            if (sdSearchStatus == SdSearchStatus.None)
            {
                _playState = ImageAreaUC.PlayStateType.Play;
            }
            else
            {
                _playState = ImageAreaUC.PlayStateType.PlaySD;
            }
            AxChangeASR500();

            List<VideoCtrs> vl = GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in vl)
            {
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;
                // Here gotoTime goes to GoToDate unchanged, with no per-equipment conversion
                // through EquipmentManager.ToAsDateTime as GoToPlay does.
                CommandInfo commInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
                if (commInfo.CommandStatus == CommandStatus.Normal)
                {
                    foreach (IVideoActiveX óVideoActiveX in videoCtrs.iVideoActiveX)
                    {
                        SetFishEyeCropBeforeStartLive(óVideoActiveX, ImageAreaUC.PlayStateType.Play);

                        // MORText削除
                        if (_pcMorCheckFlag && óVideoActiveX.PCMORLearnStat == -1 && óVideoActiveX.MorTextEnable && (óVideoActiveX.MORInitialLearnMode != 2))
                        {
                            óVideoActiveX.DeleteTitle(4);

                            // MORText表示可能状態となるので、復活させる。(アベパフォ回避のため)
                            óVideoActiveX.MorTextEnable = false;
                        }
                    }
                    ((IPlay)commInfo.Command).GoToDate(videoCtrs.iVideoActiveX.ToArray(), gotoTime, sdSearchStatus, _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, 0, 0, SecondStream);
                    // Stored so that later Play-state jumps stay on the same stream.
                    PlayStreamType = SecondStream ? 2 : 1;
                }
            }
            vl.Clear();
            vl = null;

            // No ReSizeArea here, so the layout stays as the restart left it.
            CheckSelectAreaExtractionAudioEnable(true);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlayForSearch() End");
        }

        /// <summary>
        /// 任意の映像を再生を開始（アラーム検知リストの一つをダブルクリックしたとき）
        /// </summary>
        /// <param name="iVideoActiveX"></param>
        public void GoToPlay(IVideoActiveX[] iVideoActiveX, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int areaNo) //CNC_2_94_5_16.07.08
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlay() Start");

            // Same Live handling and state choice as the time-only GoToPlay overload.
            if (_playState == ImageAreaUC.PlayStateType.Live)
            {
                StopAllImage(NetworkErrorStatus.CommEnd);
            }
            if(sdSearchStatus == SdSearchStatus.None)
            {
            _playState = ImageAreaUC.PlayStateType.Play;
            }
            else
            {
            _playState = ImageAreaUC.PlayStateType.PlaySD;
            }
            AxChangeASR500();

            QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
            // Only the first control selects the equipment, and so the command and the time
            // conversion, for the whole array. An empty array makes this index throw.
            queryCommandParameter.EquipmentId = iVideoActiveX[0].EquipmentId;
            CommandInfo commInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);

            // If the command is not Normal, nothing is played, but the audio check below still
            // runs.
            if (commInfo.CommandStatus == CommandStatus.Normal)
            {
                foreach (IVideoActiveX óVideoActiveX in iVideoActiveX)
                {
                    SetFishEyeCropBeforeStartLive(óVideoActiveX, ImageAreaUC.PlayStateType.Play);

                    // MORText削除
                    if (_pcMorCheckFlag && óVideoActiveX.PCMORLearnStat == -1 && óVideoActiveX.MorTextEnable && (óVideoActiveX.MORInitialLearnMode != 2))
                    {
                        óVideoActiveX.DeleteTitle(4);

                        // MORText表示可能状態となるので、復活させる。(アベパフォ回避のため)
                        óVideoActiveX.MorTextEnable = false;
                    }
                }
                ((IPlay)commInfo.Command).GoToDate(iVideoActiveX, EquipmentManager.ToAsDateTime(iVideoActiveX[0].EquipmentId, gotoTime.LocalTime), sdSearchStatus, _parentimageCount, _shareMemName, areaNo, _shareMemMutex, 0, 0, false);  //CNC_2_94_5_16.07.08
            }

            // This overload always plays the first stream and does not update PlayStreamType.
            CheckSelectAreaExtractionAudioEnable(true);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlay() End");
        }

        /// <summary>
        /// 映像を間引いて再生
        /// </summary>
        /// <param name="interval"></param>
        private void ExecutivePlayCommandJump(ImageAreaUC.PlayCommand playCommand, TimeSpan interval)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ExecutivePlayCommandJump() Start");

            // The jump is sent to every equipment group currently shown, so all areas move by the
            // same interval.
            List<VideoCtrs> vl = GetVideoCtrList();
            foreach (VideoCtrs videoCtrs in vl)
            {
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;
                // Groups whose play command is not Normal are passed over, and the remaining
                // groups still jump.
                CommandInfo commInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
                if (commInfo.CommandStatus == CommandStatus.Normal)
                {
                    // The command is cast once per group, and the same IPlay serves both jump
                    // directions.
                    IPlay playCommand1 = (IPlay)commInfo.Command;

                    foreach (IVideoActiveX óVideoActiveX in videoCtrs.iVideoActiveX)
                    {
                        SetFishEyeCropBeforeStartLive(óVideoActiveX, ImageAreaUC.PlayStateType.Play);

                        // MORText削除
                        if (_pcMorCheckFlag && óVideoActiveX.PCMORLearnStat == -1 && óVideoActiveX.MorTextEnable && (óVideoActiveX.MORInitialLearnMode != 2))
                        {
                            óVideoActiveX.DeleteTitle(4);

                            // MORText表示可能状態となるので、復活させる。(アベパフォ回避のため)
                            óVideoActiveX.MorTextEnable = false;
                        }
                    }
                    // Play jumps use the stream recorded in PlayStreamType with no search status.
                    // PlaySD always uses the first stream with SdSearchStatus.Search. Any other
                    // state sends no jump, though the crop and MOR steps above have already run.
                    switch (_playState)
                    {
                        case PlayStateType.Play:
                            bool SecondStream = PlayStreamType == 2 ? true : false;
                            // A command other than Jump or BackJump matches neither branch, and
                            // nothing is sent.
                            if (ImageAreaUC.PlayCommand.Jump.Equals(playCommand))
                            {
                                playCommand1.Jump(videoCtrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.None, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount, 0, 0, SecondStream);
                            }
                            else if (ImageAreaUC.PlayCommand.BackJump.Equals(playCommand))
                            {
                                playCommand1.BackJump(videoCtrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.None, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount, 0, 0, SecondStream);
                            } 
                            break;
                        case PlayStateType.PlaySD:
                            if (ImageAreaUC.PlayCommand.Jump.Equals(playCommand))
                            {
                                playCommand1.Jump(videoCtrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.Search, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount, 0, 0, false);
                            }
                            else if (ImageAreaUC.PlayCommand.BackJump.Equals(playCommand))
                            {
                                playCommand1.BackJump(videoCtrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.Search, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount, 0, 0, false);
                            }
                            break;
                    }
                }
            }
            vl.Clear();
            vl = null;
            // 4画面PTZ枠の再描画は再生開始ボタン押下時のみとしている。
            // ジャンプで時送りを行うと
            // 4画面PTZ枠が再描画されないため追加。
            if (_draw4PtzFrameTimer != null)
            {
                // Stop followed by Start restarts the timer's countdown, so the redraw fires one
                // full interval after the jump. When the timer has not been created, no redraw is
                // scheduled.
                _draw4PtzFrameTimer.Stop();
                _draw4PtzFrameTimer.Start();
            }

            // As after GoToPlay, audio availability is rechecked once every group has moved.
            CheckSelectAreaExtractionAudioEnable(true);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ExecutivePlayCommandJump() End");
        }
        #endregion [Definition]
    }
}
