/*
 * Receives frames from the server callback and either draws them at once, queues them into a pair
 * of swap buffers, or, during playback, paces them against the play clock PlayNow while tracking
 * record start and end points. It also turns disconnect, end-of-playback and input notifications
 * into the control's public events. Bitmap handles are replaced under CritDispImage before
 * painting. Long playback gaps pause the server and hand the wait to a background task, which
 * shares SkipNewFrameForPause, taskWatingFrameToFrame and ctsWatingFrameToFrame with OnNewFrame.
 * Each setEvent method fires only when a handler is attached and its Enable flag equals 1, and
 * swallows handler exceptions.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Videoinsight.LIB;

using UA = CALRIVEX.Lib.VIApi.UtilityAPI;

namespace CALRIVEX.Lib.VIApi
{
    public partial class UserVIAPI : UserControl
    {
        /// <summary>
        /// Called for each incoming frame. frame points to length bytes that UA.Func.CreateHBITMAP
        /// turns into a handle, and frameTime is in server-local time. Apart from the debug
        /// bookkeeping at the top, frames are ignored while SkipNewFrameForPause is set and in any
        /// state other than LIVE, PLAY_GOING and PLAY_PAUSE.
        /// </summary>
        void OnNewFrame(IntPtr frame, int length, int width, int height, int cameraID, DateTime frameTime)
        {
            // Debug timing records the milliseconds since the previous call into a comma-separated
            // string. The stopwatch is restarted each time, so every entry is the gap between two
            // consecutive frames.
            if (DebuggingOnNewFrameInterval != 0)
            {
                swOnNewFrame.Stop();
                strOnNewFrame += swOnNewFrame.ElapsedMilliseconds.ToString();
                strOnNewFrame += ", ";
                ++cntOnNewFrame;
                // The string holds at most 30 entries. On the 30th frame it is emptied and
                // counting starts again, so it never grows without bound.
                if (cntOnNewFrame >= 30)
                {
                    strOnNewFrame = string.Empty;
                    cntOnNewFrame = 0;
                }
                swOnNewFrame.Restart();
            }
            // The last raw frame time is kept for debugging only when the timestamp option is
            // positive.
            if (DebuggingOnNewFrameTimeStamp > 0)
            {
                dtLastOnNewFrameTime = frameTime;
            }

            {
                // Device context shared by every drawing branch below; each GetDC is paired with a
                // ReleaseDC right after ShowImage.
                IntPtr tmphDC = IntPtr.Zero;
                // While the gap-wait task runs, the server is paused and this flag is set, so any
                // frame that still arrives is dropped without creating a bitmap. The task's
                // continuation clears the flag.
                if (SkipNewFrameForPause == true)
                {
                    // frames received while waiting across a recording gap are dropped
                }
                else if (MyState == MyStateType.LIVE)
                {
                    DateTime tmpTime = frameTime;
                    // Direct drawing is used when buffering is off (_BufferNum 0) or fast live
                    // mode is 0; otherwise the frame goes into the swap buffers.
                    if (_BufferNum == 0 || _FastLiveMode == 0)
                    {
                        IntPtr tmpImage = UA.Func.CreateHBITMAP(MyHWND, width, height, frame, length);
                        // With no monitor entries, the frame is drawn on this control's own
                        // window.
                        if (MonitorInfoList.Count < 1)
                        {
                            // The old handle is deleted and replaced inside CritDispImage, so
                            // painting code never sees a deleted handle. Ownership of tmpImage
                            // passes to DispImage here.
                            UA.EnterCriticalSection(ref CritDispImage);
                            try
                            {
                                if (DispImage != IntPtr.Zero) { UA.DeleteObject(DispImage); DispImage = IntPtr.Zero; }
                                DispImage = tmpImage;
                            }
                            finally { UA.LeaveCriticalSection(ref CritDispImage); }

                            // Frame time and resolution are published for the control's
                            // properties. In live mode the raw frameTime is formatted without any
                            // time-zone shift.
                            _FrameTime = tmpTime.ToString(YYYYMMDDHHMMSSFFF);
                            _ResolutionWidth = width;
                            _ResolutionHeight = height;

                            tmphDC = UA.GetDC(MyHWND);
                            ShowImage(tmphDC, MyHWND, ref DispImage);
                            UA.ReleaseDC(MyHWND, tmphDC);
                            // LastDispTime uses wall-clock UTC in live mode, while playback stores
                            // the frame's own UTC time.
                            LastDispTime = DateTime.UtcNow;
                        }
                        else
                        {
                            // tmpImage is handed to the first matching entry. If two entries share
                            // one CameraID, each later entry gets its own bitmap, so no handle is
                            // owned twice.
                            bool bImageUsed = false;
                            // Every entry with the frame's CameraID is updated and painted in its
                            // own window; entries for other cameras are left untouched.
                            for (int i = 0; i < MonitorInfoList.Count; ++i)
                            {
                                // The entry is read into a local, changed, and assigned back to
                                // MonitorInfoList[i] before drawing, so the list holds the new
                                // handle, time and resolution.
                                MonitorInfoInternal tmp_MonitorInfo = MonitorInfoList[i];
                                if (cameraID == tmp_MonitorInfo.BaseInfo.CameraID)
                                {
                                    IntPtr entryImage = bImageUsed ? UA.Func.CreateHBITMAP(MyHWND, width, height, frame, length) : tmpImage;
                                    bImageUsed = true;
                                    UA.EnterCriticalSection(ref CritDispImage);
                                    try
                                    {
                                        if (tmp_MonitorInfo.DispImage != IntPtr.Zero) { UA.DeleteObject(tmp_MonitorInfo.DispImage); tmp_MonitorInfo.DispImage = IntPtr.Zero; }
                                        tmp_MonitorInfo.DispImage = entryImage;
                                    }
                                    finally { UA.LeaveCriticalSection(ref CritDispImage); }

                                    tmp_MonitorInfo.LastDispTime = DateTime.UtcNow;
                                    tmp_MonitorInfo.BaseInfo.FrameTime = tmpTime.ToString(YYYYMMDDHHMMSSFFF);
                                    tmp_MonitorInfo.BaseInfo.ResolutionHeight = height;
                                    tmp_MonitorInfo.BaseInfo.ResolutionWidth = width;
                                    MonitorInfoList[i] = tmp_MonitorInfo;
                                    tmphDC = UA.GetDC(tmp_MonitorInfo.BaseInfo.WindowHandle);
                                    ShowImage(tmphDC, tmp_MonitorInfo.BaseInfo.WindowHandle, ref tmp_MonitorInfo.DispImage);
                                    UA.ReleaseDC(tmp_MonitorInfo.BaseInfo.WindowHandle, tmphDC);
                                }
                            }
                            // When no entry matched this camera, nothing took the bitmap, so it is
                            // deleted here instead of being left without an owner.
                            if (!bImageUsed) { UA.DeleteObject(tmpImage); }
                        }
                    }
                    else
                    {
                        // In buffered live mode the frame is not drawn here. It is stored with its
                        // time, size and camera so it can be taken later from the accessible
                        // buffer.
                        FrameInfo frameInfo = new FrameInfo();
                        IntPtr pImage = UA.Func.CreateHBITMAP(MyHWND, width, height, frame, length);
                        frameInfo.frame = pImage;
                        frameInfo.frameTime = tmpTime;
                        frameInfo.width = width;
                        frameInfo.height = height;
                        frameInfo.cameraID = cameraID;
                        // lockObjFrameBuffersSwitch guards both lists and
                        // FrameBuffersAccessibleIdx, so adding, swapping and clearing happen as
                        // one step.
                        lock (lockObjFrameBuffersSwitch)
                        {
                            // FrameBuffers is a pair indexed 0 and 1, and (idx + 1) & 1 gives the
                            // other one. With FrameBuffersAccessibleIdx 0, new frames go into
                            // buffer 1, and the other way round.
                            int nextIdx = ((FrameBuffersAccessibleIdx + 1) & 1);
                            FrameBuffers[nextIdx].Add(frameInfo);
                            int cntFrameBuffersAccessible = 0;
                            cntFrameBuffersAccessible = FrameBuffers[FrameBuffersAccessibleIdx].Count;
                            // The filling buffer becomes accessible once it holds _BufferNum
                            // frames and the accessible one has been drained, or regardless of
                            // draining once it holds twice _BufferNum. Example with _BufferNum 5:
                            // if the accessible buffer is empty, the swap happens at the 5th
                            // queued frame; if it still has frames, the swap happens at the 10th.
                            if ((FrameBuffers[nextIdx].Count >= _BufferNum && cntFrameBuffersAccessible <= 0) || FrameBuffers[nextIdx].Count >= _BufferNum * 2)
                            {
                                FrameBuffersAccessibleIdx = nextIdx;

                                if (DebuggingDoubleBufferSwitchingInterval != 0)
                                {
                                    swSwitchDblBuf.Stop();
                                    swSwitchDblBuf.Restart();
                                }

                                // After the swap, the old accessible buffer becomes the filling
                                // one. Any frames left in it are deleted and the list is cleared,
                                // so their handles are freed and new frames start from an empty
                                // list.
                                nextIdx = ((FrameBuffersAccessibleIdx + 1) & 1);
                                if (FrameBuffers[nextIdx].Count > 0)
                                {
                                    foreach (var item in FrameBuffers[nextIdx])
                                    {
                                        UA.DeleteObject(item.frame);
                                        item.frame = IntPtr.Zero;
                                    }
                                    FrameBuffers[nextIdx].Clear();
                                }
                            }
                        }
                    }
                }
                else if (MyState == MyStateType.PLAY_GOING || MyState == MyStateType.PLAY_PAUSE)
                {
                    TimeSpan tmpTimeSpan;
                    // Frames carry server-local time, and the time-zone value is applied as
                    // minutes. An offset of 540 turns 09:00 local into 00:00 UTC, the scale that
                    // PlayNow and the metadata use.
                    double srvr_timezone = GetServerTimeZone();
                    //utc, 타임존 확인
                    DateTime frameTimeUtc = frameTime.AddMinutes(-1 * srvr_timezone);
                    // _Direction 0 plays forward and 1 plays in reverse. A frame already behind
                    // the play position in the playing direction is dropped.
                    if ((_Direction == 0 && frameTimeUtc < PlayNow) || (_Direction == 1 && PlayNow < frameTimeUtc)) { return; }
                    //*** 자동으로 NextPlayingEventTime 갱신 ***
                    //***** 검색 필요여부 판단 *****
                    MyStateType tmpOrgMyState = MyState; //검색중이었는지 확인... 그리고 검색중에는 재생 로직을 실행해선 안된다.
                    // A new metadata search is needed when the list is empty or the frame has
                    // moved past the searched window: later than searchStart going forward, or
                    // earlier than searchStartRev in reverse.
                    if (MetaDataList.Count <= 0 || ((_Direction == 0 && searchStart < frameTimeUtc) || (_Direction == 1 && frameTimeUtc < searchStartRev)))
                    {
                        // The server is paused during the search unless playback was already
                        // paused, and the state becomes PLAY_SEARCHING while the search runs.
                        if (MyState != MyStateType.PLAY_PAUSE) { viServer.Pause(); }
                        myStateChange(MyStateType.PLAY_SEARCHING);
                        //검색 시작
                        if (_Direction == 0)
                        {
                            // Going forward, the new window starts 1 s after the frame. Its length
                            // comes from GetSearchInterval for the direction, the speed and
                            // whether playback was paused.
                            MetaDataSearchInfo.startTime = frameTimeUtc.AddSeconds(1);

                            if (tmpOrgMyState == MyStateType.PLAY_PAUSE)
                            {
                                MetaDataSearchInfo.endTime = MetaDataSearchInfo.startTime.AddSeconds(GetSearchInterval(0, _Speed, true));
                            }
                            else
                            {
                                MetaDataSearchInfo.endTime = MetaDataSearchInfo.startTime.AddSeconds(GetSearchInterval(0, _Speed, false));
                            }
                        }
                        else
                        {
                            // In reverse, the window ends 1 s before the frame.
                            MetaDataSearchInfo.endTime = frameTimeUtc.AddSeconds(-1);

                            if (tmpOrgMyState == MyStateType.PLAY_PAUSE)
                            {
                                // In reverse, startTime is shifted from the new endTime, so the
                                // window ends just before the current frame.
                                MetaDataSearchInfo.startTime = MetaDataSearchInfo.endTime.AddSeconds(GetSearchInterval(1, _Speed, true));
                            }
                            else
                            {
                                MetaDataSearchInfo.startTime = MetaDataSearchInfo.endTime.AddSeconds(GetSearchInterval(1, _Speed, false));
                            }
                        }

                        // searchForPlay fills MetaDataList and MetaDataList_NoEndCut for the
                        // window. The flag passed to it mirrors whether playback was paused before
                        // the search.
                        if (tmpOrgMyState == MyStateType.PLAY_PAUSE)
                        {
                            searchForPlay(MetaDataSearchInfo.cameraID, MetaDataSearchInfo.startTime, MetaDataSearchInfo.endTime, MetaDataList, MetaDataList_NoEndCut, _Direction, _Speed, true, false);
                        }
                        else
                        {
                            searchForPlay(MetaDataSearchInfo.cameraID, MetaDataSearchInfo.startTime, MetaDataSearchInfo.endTime, MetaDataList, MetaDataList_NoEndCut, _Direction, _Speed, false, false);
                        }
                        // If metadata was found, the earlier state is restored, and the server
                        // resumes only for PLAY_GOING. An empty result ends playback with
                        // PLAY_END.
                        if (MetaDataList.Count > 0)
                        {
                            if (tmpOrgMyState == MyStateType.PLAY_GOING)
                            {
                                myStateChange(MyStateType.PLAY_GOING);
                                if (MyState != MyStateType.PLAY_PAUSE)
                                {
                                    viServer.Continue(true);
                                }
                            }
                            else
                            {
                                myStateChange(MyStateType.PLAY_PAUSE);
                            }

                        }
                        else
                        {
                            myStateChange(MyStateType.PLAY_END);
                        }
                    }
                    // Copies are taken so the loops below and the wait task work on stable lists.
                    // Forward playback uses MetaDataList; reverse uses the NoEndCut list.
                    List<MetaData> tmpNoEndCutList = new List<MetaData>(MetaDataList_NoEndCut);
                    //******** 검색 필요여부 판단 ********
                    //***** tmpMetaDataList 정하기 *****
                    List<MetaData> tmpMetaDataList = null;
                    if (_Direction == 0)
                    {
                        tmpMetaDataList = new List<MetaData>(MetaDataList);
                    }
                    else
                    {
                        tmpMetaDataList = new List<MetaData>(tmpNoEndCutList);
                    }

                    // With no pending record event yet, the code finds the record range that
                    // contains the frame and computes the next start or end point from it.
                    if (false == NextPlayingEventTime.isValid)
                    {
                        if (tmpMetaDataList.Count > 0)
                        {
                            DateTime tmpBegin = frameTimeUtc;

                            bool bPlayRange = false;
                            for (int i = 0; i < tmpMetaDataList.Count; ++i)
                            {
                                if (tmpMetaDataList[i].StartTime <= frameTimeUtc && frameTimeUtc <= tmpMetaDataList[i].EndTime)
                                {
                                    MetaData tmpMetaData = tmpMetaDataList[i];
                                    // A range that begins in the same minute as the frame is
                                    // trimmed to the frame time; in reverse, its end is trimmed
                                    // instead. Example, forward: a range starts at 10:15:00 and
                                    // the frame is at 10:15:42, so the start becomes 10:15:42. The
                                    // same range with a frame at 10:16:05 is left unchanged.
                                    if (_Direction == 0 && tmpMetaData.StartTime.Year == frameTimeUtc.Year && tmpMetaData.StartTime.Month == frameTimeUtc.Month && tmpMetaData.StartTime.Day == frameTimeUtc.Day && tmpMetaData.StartTime.Hour == frameTimeUtc.Hour && tmpMetaData.StartTime.Minute == frameTimeUtc.Minute)
                                    {
                                        tmpMetaData.StartTime = frameTimeUtc;
                                    }
                                    else if (_Direction == 1 && tmpMetaData.EndTime.Year == frameTimeUtc.Year && tmpMetaData.EndTime.Month == frameTimeUtc.Month && tmpMetaData.EndTime.Day == frameTimeUtc.Day && tmpMetaData.EndTime.Hour == frameTimeUtc.Hour && tmpMetaData.EndTime.Minute == frameTimeUtc.Minute)
                                    {
                                        tmpMetaData.EndTime = frameTimeUtc;
                                    }
                                    tmpMetaDataList[i] = tmpMetaData;

                                    // RequireFirstGetNextRecordEventTimeStartEnd is passed on this
                                    // lookup and then set to -1.
                                    NextPlayingEventTime = GetNextRecordEventTime(PlayNow, tmpMetaDataList, _Direction, RequireFirstGetNextRecordEventTimeStartEnd);
                                    RequireFirstGetNextRecordEventTimeStartEnd = -1;
                                    if (NextPlayingEventTime.isStart == true)
                                    {
                                        tmpTimeSpan = PlayNow - NextPlayingEventTime.dt;
                                        tmpTimeSpan = tmpTimeSpan.Duration();
                                        // If the next point is a start more than 13 s from
                                        // PlayNow, an end status is raised with PlayNow as the
                                        // record time and the frame time as the next time.
                                        if (tmpTimeSpan.TotalMilliseconds > TimeSpan.FromSeconds(13).TotalMilliseconds)
                                        {
                                            setEventRecordStatus(RecordStatus.recTypeValue.end, PlayNow, tmpBegin);
                                        }
                                    }
                                    bPlayRange = true;
                                    break;
                                }
                            }
                            // No range contains the frame, so the pending event is reset to
                            // invalid and the next frame searches again.
                            if (bPlayRange == false)
                            {
                                NextPlayingEventTime.dt = DateTime.MinValue;
                                NextPlayingEventTime.isValid = false;
                                NextPlayingEventTime.isStart = false;
                            }
                        }
                    }
                    else
                    {
                        // For a pending end point: once the frame passes it in the playing
                        // direction, an end status is raised from that point to the frame time.
                        if (false == NextPlayingEventTime.isStart)
                        {
                            if ((_Direction == 0 && frameTimeUtc > NextPlayingEventTime.dt) || (_Direction == 1 && frameTimeUtc < NextPlayingEventTime.dt))
                            {
                                DateTime tmpDTStart = NextPlayingEventTime.dt;
                                DateTime tmpDTEnd = frameTimeUtc;
                                if (tmpMetaDataList.Count > 0)
                                {
                                    bool bInRangeOfPlayback = false;
                                    foreach (var item in tmpMetaDataList)
                                    {
                                        if (item.StartTime <= frameTimeUtc && frameTimeUtc <= item.EndTime)
                                        {
                                            bInRangeOfPlayback = true;
                                            break;
                                        }
                                    }
                                    // The next event is recomputed from the frame and the end is
                                    // reported only when the frame lies inside a range. Otherwise
                                    // the pending point stays and is checked again on the next
                                    // frame.
                                    if (bInRangeOfPlayback == true)
                                    {
                                        NextPlayingEventTime = GetNextRecordEventTime(frameTimeUtc, tmpMetaDataList, _Direction, 0);
                                        setEventRecordStatus(RecordStatus.recTypeValue.end, tmpDTStart, tmpDTEnd);
                                    }
                                }
                                else
                                {
                                    // Without metadata there is no next range, so the end is
                                    // reported with no next time. The pending point moves to
                                    // MaxValue forward or MinValue in reverse, which keeps the
                                    // comparison above false from then on.
                                    tmpDTEnd = DateTime.MinValue;

                                    if (_Direction == 0)
                                    {
                                        NextPlayingEventTime.dt = DateTime.MaxValue;
                                    }
                                    else
                                    {
                                        NextPlayingEventTime.dt = DateTime.MinValue;
                                    }
                                    NextPlayingEventTime.isStart = false;
                                    setEventRecordStatus(RecordStatus.recTypeValue.end, tmpDTStart, tmpDTEnd);
                                }
                            }
                        }
                    }

                    // A _SkipRecordGap of 0 or more turns on gap pacing while running. In that
                    // mode, a frame outside every range is not drawn at all.
                    if (_SkipRecordGap >= 0 && MyState != MyStateType.PLAY_PAUSE)
                    {
                        bool bInRangeOfPlayback = false;
                        foreach (var item in tmpMetaDataList)
                        {
                            if (item.StartTime <= frameTimeUtc && frameTimeUtc <= item.EndTime)
                            {
                                bInRangeOfPlayback = true;
                                break;
                            }
                        }
                        if (bInRangeOfPlayback == false)
                        {
                            return;
                        }
                    }




                    // The frame's bitmap replaces DispImage now, even if a wait follows, so the
                    // wait task can show or restore it later.
                    IntPtr tmpImage = UA.Func.CreateHBITMAP(MyHWND, width, height, frame, length);

                    UA.EnterCriticalSection(ref CritDispImage);
                    try
                    {
                        if (DispImage != IntPtr.Zero) { UA.DeleteObject(DispImage); DispImage = IntPtr.Zero; }
                        DispImage = tmpImage;
                    }
                    finally { UA.LeaveCriticalSection(ref CritDispImage); }

                    if (_SkipRecordGap >= 0 && MyState != MyStateType.PLAY_PAUSE)
                    {

                        // waitTime is how far the frame lies ahead of PlayNow in the playing
                        // direction, in media milliseconds. It stays 0 when the frame is not
                        // ahead.
                        int playspeed = SpeedToPlaySpeedVal(_Speed);
                        double waitTime = 0;
                        if (_Direction == 0)
                        {
                            if (PlayNow < frameTimeUtc)
                            {
                                tmpTimeSpan = frameTimeUtc - PlayNow;
                                waitTime = tmpTimeSpan.TotalMilliseconds;
                            }
                        }
                        else
                        {
                            if (frameTimeUtc < PlayNow)
                            {
                                tmpTimeSpan = PlayNow - frameTimeUtc;
                                waitTime = tmpTimeSpan.TotalMilliseconds;
                            }
                        }

                        // Time already spent since the last drawn frame is subtracted, so the
                        // pause covers only what remains.
                        long tmpElapsedFrameToFrame = 0;
                        {
                            if (swFrameToFrame.IsRunning)
                            {
                                tmpElapsedFrameToFrame = swFrameToFrame.ElapsedMilliseconds;
                            }
                        }

                        // Only one wait task may run. While it exists, this frame has replaced
                        // DispImage but is not drawn, and PlayNow is unchanged.
                        if (taskWatingFrameToFrame != null)
                        {
                            return;
                        }
                        // Example: the frame is 5 s ahead of PlayNow, 200 ms have passed since the
                        // last frame, and playspeed is 2. Then waitTime_org is 4800 and
                        // waitTime_set is 2400; with _SkipRecordGap 2 the wait is capped at 2000
                        // ms. A positive _SkipRecordGap is a cap in seconds, and 0 means no cap.
                        int waitTime_org = System.Convert.ToInt32(waitTime) - (int)tmpElapsedFrameToFrame;
                        int waitTime_set = waitTime_org / playspeed;
                        if (_SkipRecordGap > 0)
                        {
                            if (waitTime_set > _SkipRecordGap * 1000)
                            {
                                waitTime_set = _SkipRecordGap * 1000;
                            }
                        }

                        // Waits of up to 1 s are not paced. Longer ones pause the server, drop
                        // further frames and hand the wait to a background task.
                        if (waitTime_set > TimeSpan.FromSeconds(1).TotalMilliseconds)
                        {
                            viServer.Pause();
                            SkipNewFrameForPause = true;

                            IntPtr tmpDispImage = IntPtr.Zero;
                            // With _GapClearImage 1, a check is made for whether PlayNow and the
                            // frame share a record range. If they do not, the frame's bitmap is
                            // moved out of DispImage into tmpDispImage and a dummy image is shown
                            // during the gap.
                            if (_GapClearImage == 1)
                            {
                                bool bInRangeOfPlayback = false;
                                foreach (var item in tmpMetaDataList)
                                {
                                    if (item.StartTime <= PlayNow && PlayNow <= item.EndTime && (item.StartTime <= frameTimeUtc && frameTimeUtc <= item.EndTime))
                                    {
                                        bInRangeOfPlayback = true;
                                        break;
                                    }
                                }
                                if (bInRangeOfPlayback == false)
                                {
                                    UA.EnterCriticalSection(ref CritDispImage);
                                    try
                                    {
                                        tmpDispImage = DispImage;
                                        DispImage = IntPtr.Zero;
                                    }
                                    finally
                                    {
                                        UA.LeaveCriticalSection(ref CritDispImage);
                                    }
                                    ShowDummyImage(MyHWND);
                                }
                            }

                            // The token source and task are kept in fields, so the check above can
                            // see that a wait is in progress and other code can cancel it.
                            ctsWatingFrameToFrame = new CancellationTokenSource();
                            taskWatingFrameToFrame = Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    Stopwatch swElapsedTime = Stopwatch.StartNew();
                                    DateTime tmptmpPlayNow = PlayNow;
                                    // The loop advances PlayNow from its starting value by elapsed
                                    // time times playspeed, so the play clock keeps moving across
                                    // the gap. It ends when the wait is used up or cancellation is
                                    // requested.
                                    while (!ctsWatingFrameToFrame.Token.IsCancellationRequested)
                                    {
                                        // _Speed 0 stops the stopwatch, so time spent paused does
                                        // not count toward the wait.
                                        if (_Speed == 0)
                                        {
                                            if (swElapsedTime.IsRunning)
                                            {
                                                swElapsedTime.Stop();
                                            }
                                        }
                                        else
                                        {
                                            if (!swElapsedTime.IsRunning)
                                            {
                                                swElapsedTime.Start();
                                            }

                                            // If the speed changes during the wait, the wait is
                                            // recomputed from waitTime_org with the new playspeed
                                            // and the same cap.
                                            if (playspeed != SpeedToPlaySpeedVal(_Speed))
                                            {
                                                playspeed = SpeedToPlaySpeedVal(_Speed);
                                                waitTime_set = waitTime_org / playspeed;
                                                if (_SkipRecordGap > 0)
                                                {
                                                    if (waitTime_set > SkipRecordGap * 1000)
                                                    {
                                                        waitTime_set = SkipRecordGap * 1000;
                                                    }
                                                }
                                            }

                                            var tmpElapsedMilliseconds = swElapsedTime.ElapsedMilliseconds;
                                            if(waitTime_set <= tmpElapsedMilliseconds) { break; }
                                            else { PlayNow = tmptmpPlayNow.AddMilliseconds(tmpElapsedMilliseconds * playspeed); }
                                        }
                                        // Each pass blocks on the token's wait handle for up to 1
                                        // s. Cancellation wakes the loop at once, while
                                        // elapsed-time checks happen about once per second.
                                        if (ctsWatingFrameToFrame != null) { ctsWatingFrameToFrame.Token.WaitHandle.WaitOne(1000); }
                                    }
                                    swElapsedTime.Stop();
                                    swElapsedTime.Reset();
                                }
                                catch (System.Exception) { }
                            }
                            , ctsWatingFrameToFrame.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default).ContinueWith((t) =>
                            {
                                try
                                {
                                    // Only an uncancelled wait finishes the frame. It raises a
                                    // record start if the frame reached the pending start point,
                                    // puts tmpDispImage into DispImage and draws it if non-zero,
                                    // then updates the published frame data and PlayNow and
                                    // resumes the server.
                                    if (false == ctsWatingFrameToFrame.IsCancellationRequested)
                                    {
                                        if ((_Direction == 0 && frameTimeUtc >= NextPlayingEventTime.dt) || ((_Direction == 1 && frameTimeUtc <= NextPlayingEventTime.dt)))
                                        {
                                            if (MetaDataList.Count > 0)
                                            {
                                                if (NextPlayingEventTime.isStart == true)
                                                {
                                                    RecordSeparatedTime rst = GetNextRecordEventTime(frameTimeUtc, tmpMetaDataList, _Direction, 1);
                                                    setEventRecordStatus(RecordStatus.recTypeValue.start, frameTimeUtc, DateTime.MinValue);
                                                    NextPlayingEventTime = rst;
                                                }
                                            }
                                        }
                                        tmphDC = UA.GetDC(MyHWND);
                                        UA.EnterCriticalSection(ref CritDispImage);
                                        try
                                        {
                                            if (DispImage != IntPtr.Zero) { UA.DeleteObject(DispImage); DispImage = IntPtr.Zero; }
                                            DispImage = tmpDispImage;
                                            // tmpDispImage is zeroed after the hand-over, so the
                                            // finally block does not delete the handle now held by
                                            // DispImage.
                                            tmpDispImage = IntPtr.Zero;
                                        }
                                        finally { UA.LeaveCriticalSection(ref CritDispImage); }
                                        if (DispImage != IntPtr.Zero)
                                        {
                                            ShowImage(tmphDC, MyHWND, ref DispImage);
                                        }
                                        UA.ReleaseDC(MyHWND, tmphDC);
                                        _FrameTime = frameTimeUtc.ToString(YYYYMMDDHHMMSSFFF);
                                        _ResolutionWidth = width;
                                        _ResolutionHeight = height;
                                        LastDispTime = frameTimeUtc;
                                        swFrameToFrame.Restart();
                                        PlayNow = frameTimeUtc;
                                        // _Speed 적용.
                                        if (viServer != null)
                                        {
                                            viServer.Continue(true);
                                        }
                                    }
                                }
                                catch (System.Exception) { }
                                finally
                                {
                                    // This runs for completed and cancelled waits alike. It clears
                                    // the task and token fields so the next gap can start a new
                                    // wait, and clears SkipNewFrameForPause so frames are accepted
                                    // again.
                                    taskWatingFrameToFrame = null;
                                    if (ctsWatingFrameToFrame != null) { ctsWatingFrameToFrame.Dispose(); }
                                    ctsWatingFrameToFrame = null;

                                    SkipNewFrameForPause = false;

                                    // On a cancelled wait, tmpDispImage still holds the moved-out
                                    // bitmap, so it is deleted here.
                                    if (tmpDispImage != IntPtr.Zero)
                                    {
                                        try
                                        {
                                            UA.DeleteObject(tmpDispImage);
                                            tmpDispImage = IntPtr.Zero;
                                        }
                                        catch (System.Exception) { }
                                    }
                                }
                            });
                            return;
                        }
                    }

                    // On the path with no wait, reaching a pending start point raises a start
                    // status, and the next event point is computed from the frame.
                    if ((_Direction == 0 && frameTimeUtc >= NextPlayingEventTime.dt) || ((_Direction == 1 && frameTimeUtc <= NextPlayingEventTime.dt)))
                    {
                        if (tmpMetaDataList.Count > 0)
                        {
                            if (NextPlayingEventTime.isStart == true)
                            {
                                RecordSeparatedTime rst = GetNextRecordEventTime(frameTimeUtc, tmpMetaDataList, _Direction, 1);
                                setEventRecordStatus(RecordStatus.recTypeValue.start, frameTimeUtc, DateTime.MinValue);
                                NextPlayingEventTime = rst;
                            }
                        }
                    }

                    // DispImage already holds this frame's bitmap. It is drawn, then frame time,
                    // resolution, LastDispTime and the frame-to-frame stopwatch are updated, and
                    // PlayNow jumps to the frame.
                    tmphDC = UA.GetDC(MyHWND);
                    if (DispImage != IntPtr.Zero)
                    {
                        ShowImage(tmphDC, MyHWND, ref DispImage);
                    }
                    UA.ReleaseDC(MyHWND, tmphDC);
                    _FrameTime = frameTimeUtc.ToString(YYYYMMDDHHMMSSFFF);
                    _ResolutionWidth = width;
                    _ResolutionHeight = height;
                    LastDispTime = frameTimeUtc;
                    swFrameToFrame.Restart();
                    PlayNow = frameTimeUtc;
                }
            }
        }

        public void OnServerDisconnect(VISvr.DisconnectSituation ds)
        {
            // The error event is raised through BeginInvoke, so it runs on the control's UI thread
            // and the callback thread does not wait for it. The message carries the address, port
            // and disconnect situation.
            this.BeginInvoke((Func<ErrorType, string, uint[], int>)setEventError,
                            ErrorType.ServerDisconnect, "[" + this.IPAddr.ToString() + ":" + this.Port.ToString() + "](" + ds.ToString()
                            + ")", null);
        }
        public void OnPlaybackReachedEnd()
        {
            // Playback is ended only from a playing or paused state.
            if (MyState == MyStateType.PLAY_GOING || MyState == MyStateType.PLAY_PAUSE)
            {
                myStateChange(MyStateType.PLAY_END);
                // If a range end was still pending, it is reported now. The pending point is then
                // reset so it is not reported again.
                if (NextPlayingEventTime.isStart == false)
                {
                    setEventRecordStatus(RecordStatus.recTypeValue.end, NextPlayingEventTime.dt, System.DateTime.MinValue);
                    NextPlayingEventTime.dt = DateTime.MinValue;
                    NextPlayingEventTime.isStart = true;
                }
            }
        }

        /// <summary>
        /// Returns the error code in every case, so callers can return the result directly. The
        /// event is raised only when a handler is attached and ErrorEnable equals 1.
        /// </summary>
        int setEventError(ErrorType err, string str, uint[] CameraIDs = null)
        {
            if (null == this.evError)
            {
                return (int)err;
            }
            if (1 != ErrorEnable)
            {
                return (int)err;
            }
            // The message is the enum name, followed by a space and str when str is not empty.
            // Because str.Length is read, str must not be null.
            string message = err.ToString();
            if (str.Length > 0)
            {
                message += " ";
                message += str;
            }
            // Exceptions thrown by handlers are swallowed, so they do not reach the caller.
            try
            {
                this.evError(this, new ErrorArgs((int)err, message, IPAddr, CameraIDs));
            }
            catch (Exception)
            {
            }
            CameraIDs = null;
            return (int)err;
        }

        /// <summary>
        /// Reports wheel movement with the position, the wheel delta cast to short, the shift state
        /// and a button code built from Control.ModifierKeys.
        /// </summary>
        void setEventMouseWheel(MouseEventArgs e)
        {
            if (null == this.evMouseWheel)
            {
                return;
            }
            if (1 != MouseWheelEnable)
            {
                return;
            }
            int x = e.X;
            int y = e.Y;
            short shift = ToMouseEventShiftType();
            short delta = (short)e.Delta;
            short button = 0;
            // Button codes are tested in order: 3 for left and right together, then 1 for left, 2
            // for right, 4 for middle, and 0 for none. Because of this order, left and right
            // together never report 1 or 2.
            if ((Control.ModifierKeys & Keys.LButton) == Keys.LButton && (Control.ModifierKeys & Keys.RButton) == Keys.RButton)
            {
                button = 3;
            }
            else if ((Control.ModifierKeys & Keys.LButton) == Keys.LButton)
            {
                button = 1;
            }
            else if ((Control.ModifierKeys & Keys.RButton) == Keys.RButton)
            {
                button = 2;
            }
            else if ((Control.ModifierKeys & Keys.MButton) == Keys.MButton)
            {
                button = 4;
            }
            try
            {
                this.evMouseWheel(this, new MouseArgs(button, shift, delta, x, y));
            }
            catch (Exception)
            {
            }
        }
        void setEventMouseMove(MouseEventArgs e)
        {
            if (null == this.evMouseMove)
            {
                return;
            }
            if (1 != MouseMoveEnable)
            {
                return;
            }
            // Same as the wheel event, but delta is fixed at 0.
            int x = e.X;
            int y = e.Y;
            short shift = ToMouseEventShiftType();
            short button = 0;
            if ((Control.ModifierKeys & Keys.LButton) == Keys.LButton && (Control.ModifierKeys & Keys.RButton) == Keys.RButton)
            {
                button = 3;
            }
            else if ((Control.ModifierKeys & Keys.LButton) == Keys.LButton)
            {
                button = 1;
            }
            else if ((Control.ModifierKeys & Keys.RButton) == Keys.RButton)
            {
                button = 2;
            }
            else if ((Control.ModifierKeys & Keys.MButton) == Keys.MButton)
            {
                button = 4;
            }
            try
            {
                this.evMouseMove(this, new MouseArgs(button, shift, 0, x, y));
            }
            catch (Exception)
            {
            }
        }
        void setEventMouseDown(MouseEventArgs e)
        {
            if (null == this.evMouseDown)
            {
                return;
            }
            if (1 != MouseDownEnable)
            {
                return;
            }
            int x = e.X;
            int y = e.Y;
            // Button and shift codes come from the shared converters, so down, up, click and
            // double-click report buttons the same way, each with delta 0.
            short button = ToMouseEventButtonType(e);
            short shift = ToMouseEventShiftType();
            try
            {
                this.evMouseDown(this, new MouseArgs(button, shift, 0, x, y));
            }
            catch (Exception)
            {
            }
        }
        void setEventMouseUp(MouseEventArgs e)
        {
            if (null == this.evMouseUp)
            {
                return;
            }
            if (1 != MouseUpEnable)
            {
                return;
            }
            int x = e.X;
            int y = e.Y;
            short button = ToMouseEventButtonType(e);
            short shift = ToMouseEventShiftType();
            try
            {
                this.evMouseUp(this, new MouseArgs(button, shift, 0, x, y));
            }
            catch (Exception)
            {
            }
        }
        void setEventClick(MouseEventArgs e)
        {
            if (null == this.evMouseClick)
            {
                return;
            }
            if (1 != ClickEnable)
            {
                return;
            }
            int x = e.X;
            int y = e.Y;
            short button = ToMouseEventButtonType(e);
            short shift = ToMouseEventShiftType();
            try
            {
                this.evMouseClick(this, new MouseArgs(button, shift, 0, x, y));
            }
            catch (Exception)
            {
            }
        }
        void setEventDblClk(MouseEventArgs e)
        {
            if (null == this.evMouseDblclick)
            {
                return;
            }
            if (1 != DblclickEnable)
            {
                return;
            }
            int x = e.X;
            int y = e.Y;
            short button = ToMouseEventButtonType(e);
            short shift = ToMouseEventShiftType();
            try
            {
                this.evMouseDblclick(this, new MouseArgs(button, shift, 0, x, y));
            }
            catch (Exception)
            {
            }
        }
        void setEventPlayStatus(PlayStatusArgs.statusValue st)
        {
            // PlayStatus is updated before the handler checks, so the property reflects the latest
            // status even when no event is sent.
            PlayStatus = (int)st;
            if (null == this.evPlayStatus)
            {
                return;
            }
            if (1 != PlayStatusEnable)
            {
                return;
            }
            try
            {
                this.evPlayStatus(this, new PlayStatusArgs((int)st));
            }
            catch (Exception)
            {
            }
        }
        void setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue st, uint camid)
        {
            // Follows the same pattern as play status, with the camera ID added to the event
            // arguments.
            PSAPIPlayStatus = (int)st;
            if (null == this.evPSAPIPlayStatus)
            {
                return;
            }
            if (1 != PSAPIPlayStatusEnable)
            {
                return;
            }
            try
            {
                this.evPSAPIPlayStatus(this, new PSAPIPlayStatusArgs((int)st, camid));
            }
            catch (Exception)
            {
            }
        }
        void setEventRecordStatus(RecordStatus.recTypeValue st, System.DateTime recDT, System.DateTime nextRecDT)
        {
            // DateTime.MinValue means no time and becomes an empty string. Other times are
            // formatted with YYYYMMDDHHMMSS, falling back to the default ToString if that throws.
            string tmp_arg_1 = "";
            string tmp_arg_4 = "";
            if (recDT != System.DateTime.MinValue)
            {
                try
                {
                    tmp_arg_1 = recDT.ToString(YYYYMMDDHHMMSS);
                }
                catch (Exception)
                {
                    tmp_arg_1 = recDT.ToString();
                }
            }
            if (nextRecDT != System.DateTime.MinValue)
            {
                try
                {
                    tmp_arg_4 = nextRecDT.ToString(YYYYMMDDHHMMSS);
                }
                catch (Exception)
                {
                    tmp_arg_4 = nextRecDT.ToString();
                }
            }

            // Formatting runs before the handler check, but its result is used only when the event
            // is actually raised; both microsecond fields are sent as 0.
            if (null == this.evRecordStatus)
            {
                return;
            }
            if (1 != RecordStatusEnable)
            {
                return;
            }
            try
            {
                this.evRecordStatus(this, new RecordStatus((long)st,
                                        tmp_arg_1,
                                        0,  //long Result_Time_usec,
                                        tmp_arg_4,
                                        0   //long NextTime_usec
                                        ));
            }
            catch (Exception)
            {
            }
        }
        void setEventDownloadStatus(DownloadStatus.statusValue st, int audio = 0)
        {
            if (null == this.evDownloadStatus)
            {
                return;
            }
            if (1 != DownloadStatusEnable)
            {
                return;
            }
            try
            {
                // audio defaults to 0 and is passed through with the status unchanged.
                this.evDownloadStatus(this, new DownloadStatus((int)st, audio));
            }
            catch (Exception)
            {
            }
        }
        void setEventAlarm(int param, int value, uint length, uint[] camera, int time, ushort ms, byte type, byte flags, uint trigger, int time_end, ushort ms_end)
        {
            if (null == this.evAlarm)
            {
                return;
            }
            if (1 != AlarmEnable)
            {
                return;
            }
            // param2 gets one zero entry per camera and is passed into AlarmType with the other
            // alarm fields unchanged. camera must not be null, since its Length is read.
            int[] param2 = new int[camera.Length];
            AlarmType alarmType = new AlarmType(param, value, length, camera, time, ms, type, flags, trigger, time_end, ms_end, param2);
            try
            {
                this.evAlarm(this, alarmType);
            }
            catch (Exception)
            {
            }
            param2 = null;
            alarmType = null;
        }
        void setEventSearchStatus(SearchStatus.SearchStatusType st)
        {
            if (null == this.evSearchStatus)
            {   
                return;
            }
            if (1 != SearchStatusEnable)
            {
                return;
            }
            try
            {
                // The search status is sent as its enum value cast to int, gated by
                // SearchStatusEnable.
                this.evSearchStatus(this, new SearchStatus((int)st));
            }
            catch (Exception)
            {
            }
        }
    }
}
