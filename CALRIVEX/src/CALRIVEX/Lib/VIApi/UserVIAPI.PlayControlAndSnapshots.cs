/*
 * Exposes the control's playback commands, time-based seeking, still-image capture and the
 * multi-camera sync hooks. Every public method first re-enters itself on the control's UI thread
 * through Invoke, so all shared state is read and written on that thread. PlayControl and
 * PlayControlByTime share MyState, Speed, Direction, PlayNow, the frame-step flag and the search
 * lists, and move playback through myStateChange and calls to viServer. MultiSyncPause, then
 * MultiSyncTime, then a play or speed-up command through PlayControl resumes playback at the sync
 * time. Snapshot, save, clear and position methods act on one picture handle: DispImage when
 * MonitorInfoList is empty, otherwise the entry marked Current.
 */
using System;
using System.Linq;
using System.Threading;

using UA = CALRIVEX.Lib.VIApi.UtilityAPI;

namespace CALRIVEX.Lib.VIApi
{
    public partial class UserVIAPI : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runs one playback command on the UI thread and returns 0, or the setEventError result
        /// when no server is open; exceptions inside the switch are caught and discarded, so a
        /// failed server call also returns 0. Speed-up commands use the stored Speed, and the play
        /// commands test MyState before doing anything, so the result of a call depends on earlier
        /// calls.
        /// </summary>
        public int PlayControl(int CommandB,int speed)
        {
            // Invoke blocks the calling thread until the UI thread has run the call, and the boxed
            // int result is unboxed here.
            if (this.InvokeRequired)
                return (int)this.Invoke(new Func<int, int, int>(this.PlayControl), CommandB, speed);

            int apiResult = 0;
            try
            {
                // Taken before any case changes them, so the cases can compare against the state,
                // direction and frame-step mode that were in force when the command arrived.
                var oldState = this.MyState;
                var oldDirection = this.Direction;
                var oldSpeed = this.Speed;
                var oldCalledMultiSyncPause = false;
                // The multi-sync flag is read once and cleared, so only the first play or speed-up
                // command after MultiSyncPause takes the sync-time branch.
                if (this.CalledMultiSyncPause)
                {
                    this.CalledMultiSyncPause = false;
                    oldCalledMultiSyncPause = true;
                }
                var oldPlaybackFrameControled = this.PlaybackFrameControled;

                // This check comes after the multi-sync flag has been read and cleared.
                if (viServer == null)
                    return setEventError(ErrorType.NotOpenedYet, "[PlayControl]", null);

                switch (CommandB)
                {
                    case (int)APIdefinesEx.eCommandb.STOP_PLAY:
                        {
                            StopPlaybackStream();
                            myStateChange(MyStateType.NO_OPERATION);
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.STOP_LIVE:
                        {
                            StopLiveStream();
                            myStateChange(MyStateType.NO_OPERATION);
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.LIVE_PLAY:
                        break;
                    case (int)APIdefinesEx.eCommandb.PAUSE_PLAY:
                        {
                            // A second pause while already paused sends nothing to the server.
                            if (MyState == MyStateType.PLAY_PAUSE)
                                break;

                            Speed = 0;
                            viServer.Pause();
                            myStateChange(MyStateType.PLAY_PAUSE);
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.NORMAL_PLAY:
                        {
                            // Speed and Direction are stored before the state test, so outside
                            // playback the values still change and are used by the next command.
                            // Direction 0 is forward play here, and the speed value is sent
                            // without a sign.
                            Speed = speed;
                            Direction = 0;

                            if (MyState != MyStateType.PLAY_GOING
                                && MyState != MyStateType.PLAY_SEARCHING
                                && MyState != MyStateType.PLAY_PAUSE
                                && MyState != MyStateType.PLAY_END)
                                break;

                            // From pause or end, the state change to PLAY_GOING is made; in the
                            // running or searching states only the play-status event is raised,
                            // Play at speed 1 and HiSpeedPlay otherwise.
                            if (MyState == MyStateType.PLAY_PAUSE)
                            {
                                myStateChange(MyStateType.PLAY_GOING);
                            }
                            else if (MyState == MyStateType.PLAY_END)
                            {
                                myStateChange(MyStateType.PLAY_GOING);
                            }
                            else
                            {
                                if (Speed == 1)
                                    setEventPlayStatus(PlayStatusArgs.statusValue.Play);
                                else
                                    setEventPlayStatus(PlayStatusArgs.statusValue.HiSpeedPlay);
                            }

                            // Resuming play invalidates the cached next event time, resets the
                            // first-event request to -1 and leaves frame-step mode, so later event
                            // lookups start fresh.
                            NextPlayingEventTime.isValid = false;
                            this.RequireFirstGetNextRecordEventTimeStartEnd = -1;
                            this.PlaybackFrameControled = false;

                            // After MultiSyncPause, play resumes at the time given by
                            // MultiSyncTime. While that time is still DateTime.MinValue, nothing
                            // more happens after the state and status changes above.
                            if(oldCalledMultiSyncPause)
                            {
                                if(MultiSyncTimeDateTime != DateTime.MinValue)
                                {
                                    var mycam = this.MetaDataSearchInfo.cameraID;
                                    var searchTime = this.MultiSyncTimeDateTime;
                                    this.ResultCheckAndNextSearch(mycam, this.Direction, this.Speed, searchTime, this.MetaDataList, this.MetaDataList_NoEndCut, false);

                                    myStateChange(MyStateType.PLAY_GOING);
                                    // When the old state was PLAY_END a new stream is started at
                                    // the sync time; otherwise the running stream is restarted at
                                    // it.
                                    if(oldState == MyStateType.PLAY_END)
                                    {
                                        this.StartPlaybackStream(new int[] { mycam }, searchTime, this.SpeedToPlaySpeedVal(this.Speed));
                                    }
                                    else
                                    {
                                        this.RestartPlaybackStreamEx(new int[] { mycam }, searchTime, this.SpeedToPlaySpeedVal(this.Speed));
                                    }
                                }
                            }
                            else
                            {
                                // From PLAY_END, the search from PlayNow runs first; when it
                                // returns false and the list has records, PlayNow moves to the
                                // start of the first record before the stream is started there.
                                if(oldState == MyStateType.PLAY_END)
                                {
                                    if (this.ResultCheckAndNextSearch(this.MetaDataSearchInfo.cameraID, this.Direction, this.Speed, this.PlayNow, this.MetaDataList, this.MetaDataList_NoEndCut, false) == false)
                                    {
                                        if (this.MetaDataList.Count > 0)
                                        {
                                            this.PlayNow = this.MetaDataList[0].StartTime;
                                        }
                                        myStateChange(MyStateType.PLAY_GOING);
                                    }
                                    var mycam = this.MetaDataSearchInfo.cameraID;
                                    this.StartPlaybackStream(new int[] { mycam }, this.PlayNow, this.SpeedToPlaySpeedVal(this.Speed));
                                }
                                else
                                {
                                    this.ResultCheckAndNextSearch(this.MetaDataSearchInfo.cameraID, this.Direction, this.Speed, this.PlayNow, this.MetaDataList, this.MetaDataList_NoEndCut, false);
                                    // Stops the frame-to-frame timing and cancels any pending
                                    // frame wait, so a frame step still in progress cannot act
                                    // after play resumes.
                                    swFrameToFrame.Stop();
                                    if (ctsWatingFrameToFrame != null)
                                    {
                                        ctsWatingFrameToFrame.Cancel(true);
                                    }

                                    myStateChange(MyStateType.PLAY_GOING);

                                    // If the control was frame stepping before this call, the
                                    // stream is restarted at PlayNow instead of being continued.
                                    if(oldPlaybackFrameControled == true)
                                    {
                                        var mycam = this.MetaDataSearchInfo.cameraID;
                                        this.RestartPlaybackStream(new int[] { mycam }, this.PlayNow, this.SpeedToPlaySpeedVal(this.Speed));                                    
                                    }
                                    else
                                    {
                                        // The plain resume path continues the paused stream and
                                        // then sends the speed value.
                                        viServer.Continue(true);
                                        SetPlaybackSpeedEx(this.SpeedToPlaySpeedVal(this.Speed));
                                    }

                                }
                            }
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.RETRO_PLAY:
                        {
                            // Mirrors NORMAL_PLAY with Direction 1; every speed value sent to the
                            // server in this case is negated, and the status events are the Rev
                            // variants.
                            Speed = speed;
                            Direction = 1;

                            if (MyState != MyStateType.PLAY_GOING
                                && MyState != MyStateType.PLAY_SEARCHING
                                && MyState != MyStateType.PLAY_PAUSE
                                && MyState != MyStateType.PLAY_END)
                                break;

                            if (MyState == MyStateType.PLAY_PAUSE)
                            {
                                myStateChange(MyStateType.PLAY_GOING);
                            }
                            else if (MyState == MyStateType.PLAY_END)
                            {
                                myStateChange(MyStateType.PLAY_GOING);
                            }
                            else
                            {
                                if (Speed == 1)
                                    setEventPlayStatus(PlayStatusArgs.statusValue.PlayRev);
                                else
                                    setEventPlayStatus(PlayStatusArgs.statusValue.HiSpeedPlayRev);
                            }

                            NextPlayingEventTime.isValid = false;
                            this.RequireFirstGetNextRecordEventTimeStartEnd = -1;
                            this.PlaybackFrameControled = false;

                            if(oldCalledMultiSyncPause)
                            {
                                if(MultiSyncTimeDateTime != DateTime.MinValue)
                                {
                                    var mycam = this.MetaDataSearchInfo.cameraID;
                                    var searchTime = this.MultiSyncTimeDateTime;
                                    this.ResultCheckAndNextSearch(mycam, this.Direction, this.Speed, searchTime, this.MetaDataList, this.MetaDataList_NoEndCut, false);

                                    myStateChange(MyStateType.PLAY_GOING);
                                    if(oldState == MyStateType.PLAY_END)
                                    {
                                        // Moves a reverse start into recorded time. The list is
                                        // scanned from last to first for the first record starting
                                        // at or before the sync time, and the time is clamped to
                                        // that record's end when it lies past it. Example: records
                                        // 10:00–10:05 and 10:10–10:20 with sync time 10:07 skip
                                        // the second record, match the first and start at 10:05.
                                        // If no record starts at or before the sync time, it is
                                        // left as is.
                                        if(this.MetaDataList.Count>0)
                                        {
                                            for(var i=this.MetaDataList.Count-1;i>=0;i--)
                                            {
                                                if(this.MetaDataList[i].StartTime <= searchTime)
                                                {
                                                    if(searchTime <= this.MetaDataList[i].EndTime)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        searchTime = this.MetaDataList[i].EndTime;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        this.StartPlaybackStream(new int[] { mycam }, searchTime, this.SpeedToPlaySpeedVal(this.Speed) * -1);
                                    }
                                    else
                                    {
                                        this.RestartPlaybackStreamEx(new int[] { mycam }, searchTime, this.SpeedToPlaySpeedVal(this.Speed) * -1);
                                    }
                                }
                            }
                            else
                            {
                                if (oldState == MyStateType.PLAY_END)
                                {
                                    if (this.ResultCheckAndNextSearch(this.MetaDataSearchInfo.cameraID, this.Direction, this.Speed, this.PlayNow, this.MetaDataList, this.MetaDataList_NoEndCut, false) == false)
                                    {
                                        if (this.MetaDataList.Count > 0)
                                        {
                                            // In reverse from PLAY_END, the fallback start is the
                                            // end of the last record rather than the start of the
                                            // first.
                                            this.PlayNow = this.MetaDataList[this.MetaDataList.Count - 1].EndTime;
                                        }
                                        myStateChange(MyStateType.PLAY_GOING);
                                    }
                                    var mycam = this.MetaDataSearchInfo.cameraID;
                                    this.StartPlaybackStream(new int[] { mycam }, this.PlayNow, this.SpeedToPlaySpeedVal(this.Speed) * -1);
                                }
                                else
                                {
                                    this.ResultCheckAndNextSearch(this.MetaDataSearchInfo.cameraID, this.Direction, this.Speed, this.PlayNow, this.MetaDataList, this.MetaDataList_NoEndCut, false);
                                    swFrameToFrame.Stop();
                                    if (ctsWatingFrameToFrame != null)
                                    {
                                        ctsWatingFrameToFrame.Cancel(true);
                                    }

                                    myStateChange(MyStateType.PLAY_GOING);
                                    if (oldPlaybackFrameControled == true)
                                    {
                                        var mycam = this.MetaDataSearchInfo.cameraID;
                                        this.RestartPlaybackStream(new int[] { mycam }, this.PlayNow, this.SpeedToPlaySpeedVal(this.Speed) * -1);
                                    }
                                    else
                                    {
                                        viServer.Continue(true);
                                        SetPlaybackSpeedEx(this.SpeedToPlaySpeedVal(this.Speed) * -1);
                                    }
                                }
                            }
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.FRAMEPREV_PLAY:
                        {
                            // Frame stepping is only accepted in the playback states; elsewhere it
                            // leaves Speed and Direction as they were.
                            if (MyState != MyStateType.PLAY_GOING
                                && MyState != MyStateType.PLAY_SEARCHING
                                && MyState != MyStateType.PLAY_PAUSE
                                && MyState != MyStateType.PLAY_END)
                                break;

                            // FRAMEPREV_PLAY uses Direction 0 and asks the server for
                            // PlaybackNextFrame below.
                            Speed = 0;
                            Direction = 0;

                            if (ctsWatingFrameToFrame != null)
                            {
                                ctsWatingFrameToFrame.Cancel(true);
                            }

                            // The cached next event time is dropped only when the step direction
                            // differs from the direction in force before the call.
                            if (Direction != oldDirection)
                                NextPlayingEventTime.isValid = false;

                            // From PLAY_END the position is first re-searched with the frame-step
                            // argument true; when that returns false and the list has records,
                            // PlayNow is set to the end of the last record. The state is then set
                            // to PLAY_PAUSE and the first frame is requested by camera and time.
                            if (MyState == MyStateType.PLAY_END)
                            {
                                if (this.ResultCheckAndNextSearch(this.MetaDataSearchInfo.cameraID, this.Direction, this.Speed, this.PlayNow, this.MetaDataList, this.MetaDataList_NoEndCut, true) == false)
                                {
                                    if (this.MetaDataList.Count > 0)
                                    {
                                        this.PlayNow = this.MetaDataList[this.MetaDataList.Count - 1].EndTime;
                                    }
                                }
                                //Pause 상태 강제로 전환
                                myStateChange(MyStateType.PLAY_PAUSE);
                                var mycam = this.MetaDataSearchInfo.cameraID;
                                // The request time is PlayNow moved by GetServerTimeZone()
                                // minutes. Example: PlayNow 01:00 with a result of 540 sends
                                // 10:00.
                                var gmtOffset = this.GetServerTimeZone();        //Server Time
                                var Kst = this.PlayNow.AddMinutes(gmtOffset);
                                this.viServer.PlaybackNextFrame(new int[] { mycam }, Kst);
                                PlaybackFrameControled = true;
                            }
                            else
                            {
                                // Both branches come down to pausing the server when the state is
                                // not already PLAY_PAUSE; a control that is already paused is not
                                // paused again.
                                if (MyState == MyStateType.PLAY_PAUSE && PlaybackFrameControled)
                                {
                                    //Nothing
                                }
                                else
                                {
                                    if (MyState != MyStateType.PLAY_PAUSE)
                                    {
                                        Speed = 0;
                                        viServer.Pause();
                                        myStateChange(MyStateType.PLAY_PAUSE);
                                    }
                                }

                                //전 프레임 요구
                                if(PlaybackFrameControled == true)
                                {
                                    // Once in frame-step mode, the call without arguments steps on
                                    // from the current frame; the first step instead names the
                                    // camera and the offset time.
                                    viServer.PlaybackNextFrame();
                                }
                                else
                                {
                                    var mycam = this.MetaDataSearchInfo.cameraID;
                                    var gmtOffset = this.GetServerTimeZone();        //Server Time
                                    var Kst = this.PlayNow.AddMinutes(gmtOffset);
                                    this.viServer.PlaybackNextFrame(new int[] { mycam }, Kst);
                                }
                                // Set after every step so the next step, and the next play
                                // command, know frame-step mode is active.
                                PlaybackFrameControled = true;
                            }
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.FRAMENEXT_PLAY:
                        {
                            if (MyState != MyStateType.PLAY_GOING
                                && MyState != MyStateType.PLAY_SEARCHING
                                && MyState != MyStateType.PLAY_PAUSE
                                && MyState != MyStateType.PLAY_END)
                                break;

                            // Mirrors FRAMEPREV_PLAY with Direction 1 and PlaybackPrevFrame,
                            // including the same fallback to the end of the last record from
                            // PLAY_END.
                            Speed = 0;
                            Direction = 1;

                            if (ctsWatingFrameToFrame != null)
                            {
                                ctsWatingFrameToFrame.Cancel(true);
                            }

                            if (Direction != oldDirection)
                                NextPlayingEventTime.isValid = false;

                            if (MyState == MyStateType.PLAY_END)
                            {
                                if (this.ResultCheckAndNextSearch(this.MetaDataSearchInfo.cameraID, this.Direction, this.Speed, this.PlayNow, this.MetaDataList, this.MetaDataList_NoEndCut, true) == false)
                                {
                                    if (this.MetaDataList.Count > 0)
                                    {
                                        this.PlayNow = this.MetaDataList[this.MetaDataList.Count - 1].EndTime;
                                    }
                                }
                                //Pause 상태 강제로 전환
                                myStateChange(MyStateType.PLAY_PAUSE);

                                var mycam = this.MetaDataSearchInfo.cameraID;
                                var gmtOffset = this.GetServerTimeZone();        //Server Time
                                var Kst = this.PlayNow.AddMinutes(gmtOffset);
                                // The server time is derived from PlayNow with the same
                                // GetServerTimeZone() minute offset as for forward stepping.
                                this.viServer.PlaybackPrevFrame(new int[] { mycam }, Kst);
                                PlaybackFrameControled = true;
                            }
                            else
                            {
                                if (MyState == MyStateType.PLAY_PAUSE && PlaybackFrameControled)
                                {
                                    //Nothing
                                }
                                else
                                {
                                    if (MyState != MyStateType.PLAY_PAUSE)
                                    {
                                        Speed = 0;
                                        viServer.Pause();
                                        myStateChange(MyStateType.PLAY_PAUSE);
                                    }
                                }

                                //후 프레임 요구
                                if (PlaybackFrameControled == true)
                                {
                                    // Steps on from the current frame without naming camera or
                                    // time, as in the forward case.
                                    viServer.PlaybackPrevFrame();
                                }
                                else
                                {
                                    var mycam = this.MetaDataSearchInfo.cameraID;
                                    var gmtOffset = this.GetServerTimeZone();        //Server Time
                                    var Kst = this.PlayNow.AddMinutes(gmtOffset);
                                    this.viServer.PlaybackPrevFrame(new int[] { mycam }, Kst);
                                }
                                PlaybackFrameControled = true;
                            }
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.INC_PLAY:
                        {
                            // Raises the stored Speed by one and caps it at 5. Example: after a
                            // pause Speed is 0 and becomes 1; at 5 it becomes 6 and is set back to
                            // 5. Direction is forced to 0, so speeding up during reverse play at 2
                            // gives forward play at 3.
                            Speed += 1;
                            Direction = 0;
                            if (Speed > 5)
                                Speed = 5;

                            // Outside PLAY_GOING and PLAY_SEARCHING the raised Speed is kept, but
                            // nothing is sent and no event is raised.
                            if (MyState != MyStateType.PLAY_GOING
                                && MyState != MyStateType.PLAY_SEARCHING)
                                break;

                            if (Speed == 1)
                                setEventPlayStatus(PlayStatusArgs.statusValue.Play);
                            else
                                setEventPlayStatus(PlayStatusArgs.statusValue.HiSpeedPlay);

                            // With a pending multi-sync, the search runs at the sync time and the
                            // stream is restarted there. If that search leaves MetaDataList empty,
                            // the state goes to NO_OPERATION instead.
                            if (oldCalledMultiSyncPause)
                            {
                                if (MultiSyncTimeDateTime != DateTime.MinValue)
                                {
                                    var mycam = this.MetaDataSearchInfo.cameraID;
                                    var searchTime = this.MultiSyncTimeDateTime;
                                    this.ResultCheckAndNextSearch(mycam, this.Direction, this.Speed, searchTime, this.MetaDataList, this.MetaDataList_NoEndCut, false);
                                    if (MetaDataList.Count > 0)
                                    {
                                        // The next event time is computed from PlayNow, not from
                                        // the sync time, with -1 as the last argument.
                                        NextPlayingEventTime = GetNextRecordEventTime(PlayNow, MetaDataList, Direction, -1);

                                        myStateChange(MyStateType.PLAY_GOING);
                                        this.RestartPlaybackStreamEx(new int[] { mycam }, searchTime, this.SpeedToPlaySpeedVal(this.Speed));
                                    }
                                    else
                                    {
                                        myStateChange(MyStateType.NO_OPERATION);
                                    }
                                }
                            }
                            else
                            {
                                // Without a pending sync, only the playback speed is changed; the
                                // stream is neither restarted nor continued.
                                SetPlaybackSpeedEx(this.SpeedToPlaySpeedVal(this.Speed));
                            }
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.INC_RETRO_PLAY:
                        {
                            // Reverse speed-up mirrors INC_PLAY with Direction 1 and a negated
                            // speed value, capped at 5 in the same way.
                            Speed += 1;
                            Direction = 1;
                            if (Speed > 5)
                                Speed = 5;

                            if (MyState != MyStateType.PLAY_GOING
                                && MyState != MyStateType.PLAY_SEARCHING)
                                break;

                            if (Speed == 1)
                                setEventPlayStatus(PlayStatusArgs.statusValue.PlayRev);
                            else
                                setEventPlayStatus(PlayStatusArgs.statusValue.HiSpeedPlayRev);

                            if (oldCalledMultiSyncPause)
                            {
                                if (MultiSyncTimeDateTime != DateTime.MinValue)
                                {
                                    var mycam = this.MetaDataSearchInfo.cameraID;
                                    var searchTime = this.MultiSyncTimeDateTime;
                                    this.ResultCheckAndNextSearch(mycam, this.Direction, this.Speed, searchTime, this.MetaDataList, this.MetaDataList_NoEndCut, false);
                                    if (MetaDataList.Count > 0)
                                    {
                                        NextPlayingEventTime = GetNextRecordEventTime(PlayNow, MetaDataList, Direction, -1);

                                        myStateChange(MyStateType.PLAY_GOING);
                                        this.RestartPlaybackStreamEx(new int[] { mycam }, searchTime, this.SpeedToPlaySpeedVal(this.Speed) * -1);
                                    }
                                    else
                                    {
                                        myStateChange(MyStateType.NO_OPERATION);
                                    }
                                }
                            }
                            else
                            {
                                SetPlaybackSpeedEx(this.SpeedToPlaySpeedVal(this.Speed) * -1);
                            }
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.RESOLUTION_HALF:
                        {
                            if (MyState != MyStateType.PLAY_GOING
                                && MyState != MyStateType.PLAY_PAUSE
                                && MyState != MyStateType.PLAY_END)
                                break;
                        }
                        break;
                    case (int)APIdefinesEx.eCommandb.RESOLUTION_FULL:
                        {
                            if (MyState != MyStateType.PLAY_GOING
                                && MyState != MyStateType.PLAY_PAUSE
                                && MyState != MyStateType.PLAY_END)
                                break;
                        }
                        break;
                }
            }
            catch (Exception) { }

            return apiResult;
        }

        /// <summary>
        /// Seeks playback to the time in start, parsed by String2DateTimeUTC. It returns 0 after
        /// acting or ignoring the call, or an error code from setEventError.
        /// </summary>
        public int PlayControlByTime(string start)
        {
            if (this.InvokeRequired)
                return (int)this.Invoke(new Func<string, int>(this.PlayControlByTime), new object[] { start });

            int apiResult = 0;
            if (viServer == null)
                return setEventError(ErrorType.NotOpenedYet, "[PlayControlByTime]", null);

            // Seeking is ignored when paused, idle or frame stepping in pause; it returns 0
            // without checking start.
            if (MyState != MyStateType.PLAY_GOING
                && MyState != MyStateType.PLAY_SEARCHING
                && MyState != MyStateType.PLAY_END)
                return apiResult;

            if (start == null || start.Length < 1)
            {
                return setEventError(ErrorType.ParameterError, "start is empty.", null);
            }

            // A seek cancels any pending multi-sync resume and leaves frame-step mode before
            // searching.
            this.CalledMultiSyncPause = false;
            this.PlaybackFrameControled = false;

            //검색
            var mycam = this.MetaDataSearchInfo.cameraID;
            var PlayStartDT = String2DateTimeUTC(start);
            this.ResultCheckAndNextSearch(mycam, this.Direction, this.Speed, PlayStartDT, this.MetaDataList, this.MetaDataList_NoEndCut, false);
            if (this.MetaDataList.Count > 0)
            {
                // When the cached event was a start event, the first-event request is set to 0
                // before the cache is reset.
                if (NextPlayingEventTime.isStart == true)
                    RequireFirstGetNextRecordEventTimeStartEnd = 0;

                NextPlayingEventTime.isValid = false;
                NextPlayingEventTime.isStart = false;
                // The reset cache time is DateTime.MinValue for forward play and DateTime.MaxValue
                // for reverse.
                if (Direction == 0)
                {
                    NextPlayingEventTime.dt = DateTime.MinValue;
                }
                else
                {
                    NextPlayingEventTime.dt = DateTime.MaxValue;
                }

                myStateChange(MyStateType.PLAY_GOING);
                // The stream is restarted at the seek time with the current speed, negated for
                // Direction 1.
                if (Direction == 0)
                    this.RestartPlaybackStreamEx(new int[] { mycam }, PlayStartDT, this.SpeedToPlaySpeedVal(this.Speed));
                else
                    this.RestartPlaybackStreamEx(new int[] { mycam }, PlayStartDT, this.SpeedToPlaySpeedVal(this.Speed) * -1);
            }
            else
            {
                // With no records found, PlayNow and the displayed frame time still move to the
                // requested time, so the position shown follows the seek.
                this.PlayNow = PlayStartDT;
                this._FrameTime = PlayNow.ToString(YYYYMMDDHHMMSSFFF);

                // The record-end event and the change to PLAY_END are raised on a pool thread
                // about 10 ms later, not inside this call; any exception there is discarded.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    try
                    {
                        System.Threading.Thread.Sleep(10);
                        setEventRecordStatus(RecordStatus.recTypeValue.end, PlayStartDT, DateTime.MinValue);
                        myStateChange(MyStateType.PLAY_END);
                    }
                    catch (Exception) { }
                });
            }
            return apiResult;
        }

        /// <summary>
        /// Returns a bitmap made from the active picture handle. The control keeps that bitmap in
        /// SnapShopBitmap and disposes it on the next call, so a caller must copy the image before
        /// calling again.
        /// </summary>
        public System.Drawing.Bitmap SnapShot()
        {
            if (this.InvokeRequired)
                return (System.Drawing.Bitmap)this.Invoke(new Func<System.Drawing.Bitmap>(this.SnapShot));

            System.Drawing.Bitmap result = null;

            if (MonitorInfoList.Count < 1)
            {
                // The previous snapshot is disposed before the new one is created.
                if (SnapShopBitmap != null)
                {
                    SnapShopBitmap.Dispose();
                    SnapShopBitmap = null;
                }
                this.SnapShopBitmap = System.Drawing.Image.FromHbitmap(this.DispImage);
                result = SnapShopBitmap;
            }
            else
            {
                for (var i = 0; i < MonitorInfoList.Count; i++)
                {
                    var info = MonitorInfoList[i];
                    if (info.BaseInfo.Current)
                    {
                        if (SnapShopBitmap != null)
                        {
                            SnapShopBitmap.Dispose();
                            SnapShopBitmap = null;
                        }
                        SnapShopBitmap = System.Drawing.Image.FromHbitmap(info.DispImage);
                        result = SnapShopBitmap;
                        break;
                    }
                }
            }

            // Reached when the list has monitors but none is marked Current; the dummy image is
            // returned in place of a capture.
            if (result == null)
                result = this.DispImageDummy;
            return result;
        }

        /// <summary>
        /// Picks the picture handle by the same rule as SnapShot and reports whether it is
        /// non-zero.
        /// </summary>
        public bool IsExistSnapShotImage()
        {
            if (this.InvokeRequired)
                return (bool)this.Invoke(new Func<bool>(this.IsExistSnapShotImage));

            if (MonitorInfoList.Count < 1)
            {
                return this.DispImage != System.IntPtr.Zero;
            }

            for (var i = 0; i < MonitorInfoList.Count; i++)
            {
                var info = MonitorInfoList[i];
                if (info.BaseInfo.Current)
                {
                    return info.DispImage != System.IntPtr.Zero;
                }
            }
            // A monitor list with no entry marked Current counts as having no image.
            return false;
        }
        /// <summary>
        /// Saves the current picture to FileName. Only .bmp and the JPEG extensions are written,
        /// matched without regard to case. Any other extension, or a display with no picture,
        /// returns an error before an existing file with that name is touched. A null FileName
        /// throws and is reported as an Exception error.
        /// </summary>
        public int SaveImage(string FileName)
        {
            try
            {
                if (this.InvokeRequired)
                    return (int)this.Invoke(new Func<string, int>(this.SaveImage), new object[] { FileName });


                if (viServer == null)
                    return setEventError(ErrorType.NotOpenedYet, "[SaveImage]", null);


                // A null FileName fails here with a NullReferenceException, which the catch below
                // reports as an Exception error.
                if (FileName.Length < 1)
                {
                    return setEventError(ErrorType.ParameterError, "Filename is empty.", null);
                }

                // Path.GetExtension returns an empty string for a name such as "shot" or "shot.",
                // so both are rejected here.
                if (System.IO.Path.GetExtension(FileName).Length < 1)
                {
                    return setEventError(ErrorType.ParameterError, "Not found file ext. [" + FileName + "]", null);
                }

                var strDir = System.IO.Path.GetDirectoryName(FileName);
                var strExt = System.IO.Path.GetExtension(FileName);

                // For a bare name such as "shot.bmp", GetDirectoryName gives an empty string and
                // Directory.Exists reports false, so a full path is required.
                if (!System.IO.Directory.Exists(strDir))
                {
                    return setEventError(ErrorType.DirectoryNotExist, "[" + strDir + "]", null);
                }

                // Each allowed extension is compared case-insensitively, so ".JPG" passes. The
                // checks run in a fixed order: name, extension, directory, allowed type, image
                // present.
                if (!System.Array.Exists(new[] { ".bmp", ".jpg", ".jpeg", ".jpe", ".jfif", ".jfi", ".jif" }, e => System.String.Compare(strExt, e, true) == 0))
                {
                    return setEventError(ErrorType.ParameterError, "Not supported file ext. [" + FileName + "]", null);
                }

                if (!IsExistSnapShotImage())
                {
                    return setEventError(ErrorType.APIError, "No image. [SaveImage]", null);
                }

                // An existing file with this name is deleted only after every check has passed.
                if (System.IO.File.Exists(FileName))
                {
                    System.IO.File.Delete(FileName);
                }

                System.Drawing.Bitmap oOldBitmap = null;

                // The bitmap is created from the same handle that IsExistSnapShotImage checked
                // above.
                if (MonitorInfoList.Count < 1)
                {
                    oOldBitmap = System.Drawing.Image.FromHbitmap(this.DispImage);
                }
                else
                {
                    for (var i = 0; i < MonitorInfoList.Count; i++)
                    {
                        var info = MonitorInfoList[i];
                        if (info.BaseInfo.Current)
                        {
                            oOldBitmap = System.Drawing.Image.FromHbitmap(info.DispImage);
                            break;
                        }
                    }
                }

                // .bmp goes through Save(FileName), which picks the format from the bitmap itself,
                // while the JPEG names are written with ImageFormat.Jpeg explicitly. The bitmap
                // made here is disposed right after saving.
                if (System.String.Compare(strExt, ".bmp", true) == 0)
                {
                    if (oOldBitmap != null)
                    {
                        oOldBitmap.Save(FileName);
                        oOldBitmap.Dispose();
                        oOldBitmap = null;
                    }
                }
                else if (System.String.Compare(strExt, ".jpg", true) == 0
                        || System.String.Compare(strExt, ".jpeg", true) == 0
                        || System.String.Compare(strExt, ".jpe", true) == 0
                        || System.String.Compare(strExt, ".jfif", true) == 0
                        || System.String.Compare(strExt, ".jfi", true) == 0
                        || System.String.Compare(strExt, ".jif", true) == 0)
                {
                    if (oOldBitmap != null)
                    {
                        oOldBitmap.Save(FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        oOldBitmap.Dispose();
                        oOldBitmap = null;
                    }
                }
                else
                {
                    //지원되지 않는 확장자
                    if (oOldBitmap != null)
                    {
                        oOldBitmap.Dispose();
                        oOldBitmap = null;
                    }
                }

                // 0 means the picture was written.
                return 0;
            }
            catch (Exception exp)
            {
                return setEventError(ErrorType.Exception, exp.ToString(), null);
            }
        }
        /// <summary>
        /// Releases the active picture handle and shows the dummy image in its place; it returns 0
        /// in every case.
        /// </summary>
        public int ClearImage()
        {
            if (this.InvokeRequired)
                return (int)this.Invoke(new Func<int>(this.ClearImage));

            // With no monitors the control's own handle and size are cleared; otherwise only the
            // entry marked Current is cleared, and nothing is done when no entry is marked
            // Current.
            if (MonitorInfoList.Count < 1)
            {
                // DeleteObject frees the GDI bitmap, and the field is zeroed at once so
                // IsExistSnapShotImage and SnapShot stop using the freed handle.
                UA.DeleteObject(this.DispImage);
                this.DispImage = IntPtr.Zero;
                // The reported resolution becomes the dummy image's size while it is on screen.
                ResolutionWidth = this.DispImageDummy.Width;
                ResolutionHeight = this.DispImageDummy.Height;
                ShowDummyImage(this.Handle);
            }
            else
            {
                for (var i = 0; i < MonitorInfoList.Count; i++)
                {
                    var info = MonitorInfoList[i];
                    if (info.BaseInfo.Current)
                    {
                        UA.DeleteObject(info.DispImage);
                        info.DispImage = IntPtr.Zero;
                        info.BaseInfo.ResolutionWidth = this.DispImageDummy.Width;
                        info.BaseInfo.ResolutionHeight = this.DispImageDummy.Height;
                        MonitorInfoList[i] = info;
                        ShowDummyImage(info.BaseInfo.WindowHandle);
                        break;
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// Recomputes where the picture lies inside its window and stores the corners in the
        /// PicturePos fields; it returns 0 in every case.
        /// </summary>
        public int GetPicturePosition()
        {
            if (this.InvokeRequired)
                return (int)this.Invoke(new Func<int>(this.GetPicturePosition));

            int apiResult = 0;
            int winWidth = 0;
            int winHeight = 0;
            int vetResolutionWidth = 0;
            int vetResolutionHeight = 0;

            if (MonitorInfoList.Count < 1)
            {
                // The corners are zeroed first, so when there is no image and the method returns
                // early they read 0,0–0,0.
                this.PicturePosTopX = 0;
                this.PicturePosTopY = 0;
                this.PicturePosBottomX = 0;
                this.PicturePosBottomY = 0;

                winWidth = this.Width;
                winHeight = this.Height;

                // The bitmap size is read under CritDispImage. Width and height are only filled
                // when GetObject's result is 0; otherwise they stay 0 and are passed on as 0.
                if (this.DispImage != IntPtr.Zero)
                {
                    UA.EnterCriticalSection(ref CritDispImage);
                    try
                    {
                        UA.BITMAP bitmap = new UA.BITMAP();
                        if (UA.GetObject(this.DispImage, System.Runtime.InteropServices.Marshal.SizeOf<UA.BITMAP>(bitmap), ref bitmap) == 0)
                        {
                            vetResolutionWidth = bitmap.bmWidth;
                            vetResolutionHeight = bitmap.bmHeight;
                        }
                    }
                    finally
                    {
                        UA.LeaveCriticalSection(ref CritDispImage);
                    }
                }
                else
                {
                    return 0;
                }

                int imgTopX = 0, imgTopY = 0, imgWidth1 = 0, imgHeight1 = 0;
                // CalcKeepRatioPosSize takes the picture size and window size and gives back a
                // top-left point and a size. The bottom corner is that point plus the size.
                // Example: top-left 10,0 with a size of 300 by 240 stores bottom 310,240.
                CalcKeepRatioPosSize(vetResolutionWidth, vetResolutionHeight, winWidth, winHeight, out imgTopX, out imgTopY, out imgWidth1, out imgHeight1);

                this.PicturePosTopX = imgTopX;
                this.PicturePosTopY = imgTopY;
                this.PicturePosBottomX = imgTopX + imgWidth1;
                this.PicturePosBottomY = imgTopY + imgHeight1;
            }
            else
            {
                for (var i = 0; i < MonitorInfoList.Count; i++)
                {
                    var info = MonitorInfoList[i];
                    if (info.BaseInfo.Current)
                    {
                        info.BaseInfo.PicturePosTopX = 0;
                        info.BaseInfo.PicturePosTopY = 0;
                        info.BaseInfo.PicturePosBottomX = 0;
                        info.BaseInfo.PicturePosBottomY = 0;
                        MonitorInfoList[i] = info;

                        UA.RECT Rect;
                        // For a monitor entry, the window size comes from the client rectangle of
                        // that monitor's window rather than from this control.
                        UA.GetClientRect(info.BaseInfo.WindowHandle, out Rect);
                        winWidth = Rect.right - Rect.left;
                        winHeight = Rect.bottom - Rect.top;

                        if (info.DispImage != IntPtr.Zero)
                        {
                            UA.EnterCriticalSection(ref CritDispImage);
                            try
                            {
                                UA.BITMAP bitmap = new UA.BITMAP();
                                if (UA.GetObject(info.DispImage, System.Runtime.InteropServices.Marshal.SizeOf<UA.BITMAP>(bitmap), ref bitmap) == 0)
                                {
                                    vetResolutionWidth = bitmap.bmWidth;
                                    vetResolutionHeight = bitmap.bmHeight;
                                }
                            }
                            finally
                            {
                                UA.LeaveCriticalSection(ref CritDispImage);
                            }
                        }
                        else
                        {
                            // A current monitor with no picture returns with its corners already
                            // reset to zero and written back.
                            return 0;
                        }

                        int imgTopX = 0, imgTopY = 0, imgWidth1 = 0, imgHeight1 = 0;
                        CalcKeepRatioPosSize(vetResolutionWidth, vetResolutionHeight, winWidth, winHeight, out imgTopX, out imgTopY, out imgWidth1, out imgHeight1);

                        info.BaseInfo.PicturePosTopX = imgTopX;
                        info.BaseInfo.PicturePosTopY = imgTopY;
                        info.BaseInfo.PicturePosBottomX = imgTopX + imgWidth1;
                        info.BaseInfo.PicturePosBottomY = imgTopY + imgHeight1;
                        MonitorInfoList[i] = info;
                        break;
                    }
                }
            }
            return apiResult;
        }

        /// <summary>
        /// Marks that the next play or speed-up command should resume at a sync time, clears any
        /// old sync time and pauses the server. MyState is not changed here.
        /// </summary>
        public int MultiSyncPause()
        {
            if (this.InvokeRequired) return (int)this.Invoke(new Func<int>(this.MultiSyncPause), new object[0]);
            int result = 0;
            //ViDB에서 Pause 확인 시 with Sync가 넘어 오고 이후 PlaybackStop을 한번 더 호출하여 파라미터가 달라지는 것을 방지하기 위해 구분 변수 설정
            CalledMultiSyncPause = true;
            // MinValue means no sync time yet; PlayControl resumes at the sync time only after
            // MultiSyncTime has replaced it.
            MultiSyncTimeDateTime = System.DateTime.MinValue;

            if (viServer != null) {
                viServer.Pause();
                // The UI thread is held for 250 ms after the pause request before returning.
                System.Threading.Thread.Sleep(250);
            }
            return result;
        }

        /// <summary>
        /// Stores the time that a multi-sync resume will seek to, parsed by String2DateTimeUTC. It
        /// returns 0, or an error for a null or empty string, which leaves the stored time
        /// unchanged.
        /// </summary>
        public int MultiSyncTime(string syncTime, int isDst)
        {
            if (this.InvokeRequired) return (int)this.Invoke(new Func<string, int, int>(this.MultiSyncTime), new object[] { syncTime, isDst });
            int result = 0;

            if (syncTime == null)
            {
                return setEventError(ErrorType.ParameterError, "syncTime is null.", null);
            }
            if (syncTime.Length < 1)
            {
                return setEventError(ErrorType.ParameterError, "syncTime is empty.", null);
            }

            // Nothing is started here; the stored time is used by the next play or speed-up
            // command that still finds the multi-sync flag set.
            MultiSyncTimeDateTime = String2DateTimeUTC(syncTime);

            return result;
        }
    }
}
