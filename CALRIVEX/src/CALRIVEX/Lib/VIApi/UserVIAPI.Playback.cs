using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using UA = CALRIVEX.Lib.VIApi.UtilityAPI;

namespace CALRIVEX.Lib.VIApi
{
    /// <summary>
    /// Playback helpers of the control: stream start/stop on the server (which works in server
    /// time), the search windows that follow the played time, recording boundaries, and drawing.
    /// </summary>
    public partial class UserVIAPI : UserControl
    {
        /// <summary>
        /// Speed step 1-5 to the playback rate 1, 2, 4, 8, 16; anything else plays at 1.
        /// </summary>
        private int SpeedToPlaySpeedVal(int speed)
        {
            switch (speed)
            {
                case 2: return (int)PlaySpeedState.Step2;
                case 3: return (int)PlaySpeedState.Step3;
                case 4: return (int)PlaySpeedState.Step4;
                case 5: return (int)PlaySpeedState.Step5;
                default: return (int)PlaySpeedState.Step1;
            }
        }

        /// <summary>
        /// Length in seconds of the next search window; negative for reverse play, so it is added
        /// to the window's start.
        /// </summary>
        private int GetSearchInterval(int direction, int speed, bool isFrame)
        {
            if (direction == (int)DirectionType.Normal)
            {
                if (isFrame) return _FramePlaySearchInterval;
                return speed > 1 ? _HispeedPlaySearchInterval : _PlaySearchInterval;
            }
            if (isFrame) return -_FrameRevPlaySearchInterval;
            return -(speed > 1 ? _HispeedRevPlaySearchInterval : _RevPlaySearchInterval);
        }

        /// <summary>
        /// Searches one window for play. searchStart and searchStartRev keep its ends, where the
        /// next forward or reverse search begins. For go-to-last the uncut list is played, so the
        /// newest minute is reachable.
        /// </summary>
        private int searchForPlay(int cameraID, DateTime start, DateTime end, List<MetaData> list, List<MetaData> listNoEndCut,
            int direction, int speed, bool isPause, bool isGoToLast)
        {
            MetaDataSearchInfo.cameraID = cameraID;
            MetaDataSearchInfo.startTime = start;
            MetaDataSearchInfo.endTime = end;

            int ret = search(cameraID, start, end, list);
            FilteringSearchResult(list, listNoEndCut);
            if (isGoToLast)
            {
                list.Clear();
                list.AddRange(listNoEndCut);
            }

            searchStart = end;
            searchStartRev = start;
            return ret;
        }

        private static bool IsInRecording(DateTime time, List<MetaData> list)
        {
            foreach (MetaData md in list)
            {
                if (md.StartTime <= time && time <= md.EndTime)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when time lies in a recording of the current results. Otherwise a new window is
        /// searched from time in the play direction, and the result says whether time is recorded.
        /// </summary>
        private bool ResultCheckAndNextSearch(int cameraID, int direction, int speed, DateTime time, List<MetaData> list, List<MetaData> listNoEndCut, bool isFrame)
        {
            if (IsInRecording(time, direction == (int)DirectionType.Normal ? list : listNoEndCut))
                return true;

            int interval = GetSearchInterval(direction, speed, isFrame);
            if (direction == (int)DirectionType.Normal)
                searchForPlay(cameraID, time, time.AddSeconds(interval), list, listNoEndCut, direction, speed, isFrame, false);
            else
                searchForPlay(cameraID, time.AddSeconds(interval), time, list, listNoEndCut, direction, speed, isFrame, false);

            return IsInRecording(time, direction == (int)DirectionType.Normal ? list : listNoEndCut);
        }

        /// <summary>
        /// The next recording boundary after now in the play direction. kind 0 asks for a start,
        /// 1 for an end, -1 for whichever comes first. In reverse play a recording starts at its
        /// end time. isValid is false when there is none.
        /// </summary>
        private RecordSeparatedTime GetNextRecordEventTime(DateTime now, List<MetaData> list, int direction, int kind)
        {
            bool forward = direction == (int)DirectionType.Normal;
            RecordSeparatedTime ret = new RecordSeparatedTime();
            ret.dt = forward ? DateTime.MaxValue : DateTime.MinValue;
            ret.isStart = false;
            ret.isValid = false;

            foreach (MetaData md in list)
            {
                DateTime startAt = forward ? md.StartTime : md.EndTime;
                DateTime endAt = forward ? md.EndTime : md.StartTime;
                if (kind != 1 && (forward ? (now < startAt && startAt < ret.dt) : (startAt < now && ret.dt < startAt)))
                {
                    ret.dt = startAt;
                    ret.isStart = true;
                    ret.isValid = true;
                }
                if (kind != 0 && (forward ? (now < endAt && endAt < ret.dt) : (endAt < now && ret.dt < endAt)))
                {
                    ret.dt = endAt;
                    ret.isStart = false;
                    ret.isValid = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs on the UI thread after Play has cleared the picture: searches the first window and
        /// starts the stream at the first recorded time, or reports the end when nothing is found.
        /// </summary>
        private void PlaySub(uint CameraID, DateTime PlayStartDT, DateTime searchStartDT, DateTime searchEndDT, bool isGoToLast)
        {
            if (viServer == null || MyState != MyStateType.PLAY_SEARCHING)
                return;

            searchForPlay((int)CameraID, searchStartDT, searchEndDT, MetaDataList, MetaDataList_NoEndCut, Direction, Speed, false, isGoToLast);

            if (MetaDataList.Count <= 0)
            {
                PlayNow = PlayStartDT;
                _FrameTime = PlayNow.ToString(YYYYMMDDHHMMSSFFF);
                setEventRecordStatus(RecordStatus.recTypeValue.end, PlayStartDT, DateTime.MinValue);
                myStateChange(MyStateType.PLAY_END);
                return;
            }

            MetaData last = MetaDataList[MetaDataList.Count - 1];
            if (isGoToLast && last.EndTime < PlayStartDT)
            {
                PlayStartDT = last.EndTime.AddSeconds(-GoToLastGoBackInterval);
                if (PlayStartDT < last.StartTime)
                    PlayStartDT = last.StartTime;
            }
            else if (!IsInRecording(PlayStartDT, MetaDataList) && PlayStartDT < MetaDataList[0].StartTime)
            {
                PlayStartDT = MetaDataList[0].StartTime;
            }

            NextPlayingEventTime.isValid = false;
            RequireFirstGetNextRecordEventTimeStartEnd = -1;
            myStateChange(MyStateType.PLAY_GOING);
            StartPlaybackStream(new int[] { (int)CameraID }, PlayStartDT, SpeedToPlaySpeedVal(Speed));
        }

        private void StartPlaybackStream(int[] cameras, DateTime startUtc, float speed)
        {
            if (viServer == null)
                return;
            PlayNow = startUtc;
            swFrameToFrame.Reset();
            viServer.StartPlaybackStream(cameras, startUtc.AddMinutes(GetServerTimeZone()), speed);
        }

        private void RestartPlaybackStream(int[] cameras, DateTime startUtc, float speed)
        {
            if (viServer == null)
                return;
            PlayNow = startUtc;
            swFrameToFrame.Reset();
            viServer.ReStartPlaybackStream(cameras, startUtc.AddMinutes(GetServerTimeZone()), speed);
        }

        /// <summary>
        /// Restart after a jump: a running wait across a recording gap is dropped first, so frames
        /// of the new position are shown at once.
        /// </summary>
        private void RestartPlaybackStreamEx(int[] cameras, DateTime startUtc, float speed)
        {
            if (ctsWatingFrameToFrame != null)
            {
                ctsWatingFrameToFrame.Cancel();
            }
            SkipNewFrameForPause = false;
            RestartPlaybackStream(cameras, startUtc, speed);
        }

        private void SetPlaybackSpeedEx(float speed)
        {
            if (viServer != null)
            {
                viServer.SetPlaybackSpeed(speed);
            }
        }

        private void StopLiveStream()
        {
            if (viServer != null)
            {
                viServer.StopLiveStream();
            }
            StopShowImage();
        }

        private void StopPlaybackStream()
        {
            if (viServer != null)
            {
                viServer.StopPlaybackStream();
            }
            if (ctsWatingFrameToFrame != null)
            {
                ctsWatingFrameToFrame.Cancel();
            }
            swFrameToFrame.Stop();
        }

        /// <summary>Mouse button as the events report it: 1 left, 2 right, 3 both, 4 middle.</summary>
        private short ToMouseEventButtonType(MouseEventArgs e)
        {
            short button = 0;
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left) button |= 1;
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right) button |= 2;
            if ((e.Button & MouseButtons.Middle) == MouseButtons.Middle) button |= 4;
            return button;
        }

        /// <summary>Modifier keys held: 1 Shift, 2 Ctrl, 4 Alt.</summary>
        private short ToMouseEventShiftType()
        {
            short shift = 0;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) shift |= 1;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control) shift |= 2;
            if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) shift |= 4;
            return shift;
        }

        /// <summary>
        /// Largest rectangle of the picture's aspect ratio that fits the window, centred. Without
        /// a picture size the whole window is used.
        /// </summary>
        private void CalcKeepRatioPosSize(int srcWidth, int srcHeight, int winWidth, int winHeight, out int topX, out int topY, out int width, out int height)
        {
            if (srcWidth <= 0 || srcHeight <= 0 || winWidth <= 0 || winHeight <= 0)
            {
                topX = 0; topY = 0; width = Math.Max(winWidth, 0); height = Math.Max(winHeight, 0);
                return;
            }
            if ((long)winWidth * srcHeight <= (long)winHeight * srcWidth)
            {
                width = winWidth;
                height = (int)((long)winWidth * srcHeight / srcWidth);
            }
            else
            {
                height = winHeight;
                width = (int)((long)winHeight * srcWidth / srcHeight);
            }
            topX = (winWidth - width) / 2;
            topY = (winHeight - height) / 2;
        }

        /// <summary>
        /// Draws a frame bitmap into the window: kept to its aspect ratio on black (PictureFitMode
        /// 0) or stretched, with the window's titles on top.
        /// </summary>
        private void ShowImage(IntPtr hdc, IntPtr hWnd, ref IntPtr image)
        {
            UA.RECT rc;
            UA.GetClientRect(hWnd, out rc);
            int winWidth = rc.right - rc.left;
            int winHeight = rc.bottom - rc.top;

            UA.EnterCriticalSection(ref CritDispImage);
            try
            {
                if (image == IntPtr.Zero)
                    return;
                using (Bitmap bmp = Image.FromHbitmap(image))
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    Rectangle dst = new Rectangle(0, 0, winWidth, winHeight);
                    if (_PictureFitMode == 0)
                    {
                        int x, y, w, h;
                        CalcKeepRatioPosSize(bmp.Width, bmp.Height, winWidth, winHeight, out x, out y, out w, out h);
                        g.FillRectangle(Brushes.Black, dst);
                        dst = new Rectangle(x, y, w, h);
                    }
                    g.DrawImage(bmp, dst);
                    DrawTitles(g, hWnd, dst);
                }
            }
            finally
            {
                UA.LeaveCriticalSection(ref CritDispImage);
            }
        }

        /// <summary>
        /// Draws the titles on the picture's rectangle: each position and font size is on a 640x480
        /// canvas, scaled to the rectangle, the text anchored by align (0-2 top, 3-5 bottom; left,
        /// centre, right by align % 3) and drawn over its border colour at the eight one-pixel offsets.
        /// </summary>
        private void DrawTitles(Graphics g, IntPtr hWnd, Rectangle dst)
        {
            Dictionary<int, TitleOperaionInfo> table = TitleOperationInfoTable;
            foreach (MonitorInfoInternal mi in MonitorInfoList)
            {
                if (mi.BaseInfo.WindowHandle == hWnd)
                    table = mi.TitleOperationInfoTable;
            }
            if (table == null || dst.Height <= 0)
                return;
            foreach (TitleOperaionInfo t in table.Values)
            {
                using (Font font = new Font(string.IsNullOrEmpty(t.font) ? FontFamily.GenericSansSerif.Name : t.font, t.fontSize * dst.Height / 480f, (FontStyle)t.style))
                using (SolidBrush brush = new SolidBrush(ColorTranslator.FromWin32(t.foreColor)))
                using (SolidBrush border = new SolidBrush(ColorTranslator.FromWin32(t.borderColor)))
                {
                    SizeF size = g.MeasureString(t.text, font);
                    float x = dst.X + t.xPosition * dst.Width / 640f - size.Width * (t.align % 3) / 2;
                    float y = dst.Y + t.yPosition * dst.Height / 480f - (t.align > 2 ? size.Height : 0);
                    for (int i = 0; i < 9; i++)
                    {
                        if (i != 4)
                            g.DrawString(t.text, font, border, x + i % 3 - 1, y + i / 3 - 1);
                    }
                    g.DrawString(t.text, font, brush, x, y);
                }
            }
        }

        private void ShowDummyImage(IntPtr hWnd)
        {
            using (Graphics g = Graphics.FromHwnd(hWnd))
            {
                g.DrawImage(DispImageDummy, g.VisibleClipBounds);
            }
        }

        private void StopShowImage()
        {
            if (ctsShowImageManageTask != null)
            {
                ctsShowImageManageTask.Cancel();
                ctsShowImageManageTask = null;
            }
            if (ctsShowImageTask != null)
            {
                ctsShowImageTask.Cancel();
                ctsShowImageTask = null;
            }
        }

        /// <summary>
        /// Buffered live: paces the display, spreading the frames of the readable buffer over
        /// FastLiveMode_NormalInterval ms.
        /// </summary>
        private void ShowImageManageTask(CancellationToken ct, IntPtr hWnd)
        {
            while (!ct.IsCancellationRequested)
            {
                int count;
                lock (lockObjFrameBuffersSwitch)
                {
                    count = FrameBuffers[FrameBuffersAccessibleIdx].Count;
                }
                areShowImage.Set();
                ct.WaitHandle.WaitOne(FastLiveMode_NormalInterval / Math.Max(count, Math.Max(_BufferNum, 1)));
            }
        }

        /// <summary>
        /// Buffered live: shows the oldest frame of the readable buffer each time it is signalled.
        /// </summary>
        private void ShowImageTask(CancellationToken ct, IntPtr hWnd)
        {
            while (!ct.IsCancellationRequested)
            {
                if (!areShowImage.WaitOne(100))
                    continue;

                FrameInfo fi = null;
                lock (lockObjFrameBuffersSwitch)
                {
                    List<FrameInfo> list = FrameBuffers[FrameBuffersAccessibleIdx];
                    if (list.Count > 0)
                    {
                        fi = list[0];
                        list.RemoveAt(0);
                    }
                }
                if (fi == null)
                    continue;

                IntPtr target = hWnd;
                int index = -1;
                for (int i = 0; i < MonitorInfoList.Count; i++)
                {
                    if (MonitorInfoList[i].BaseInfo.CameraID == fi.cameraID)
                    {
                        index = i;
                        target = MonitorInfoList[i].BaseInfo.WindowHandle;
                        break;
                    }
                }
                if (MonitorInfoList.Count > 0 && index < 0)
                {
                    UA.DeleteObject(fi.frame);
                    continue;
                }

                IntPtr hdc = UA.GetDC(target);
                if (index < 0)
                {
                    UA.EnterCriticalSection(ref CritDispImage);
                    try
                    {
                        if (DispImage != IntPtr.Zero) { UA.DeleteObject(DispImage); }
                        DispImage = fi.frame;
                    }
                    finally { UA.LeaveCriticalSection(ref CritDispImage); }
                    _FrameTime = fi.frameTime.ToString(YYYYMMDDHHMMSSFFF);
                    _ResolutionWidth = fi.width;
                    _ResolutionHeight = fi.height;
                    ShowImage(hdc, target, ref DispImage);
                    LastDispTime = DateTime.UtcNow;
                }
                else
                {
                    MonitorInfoInternal mi = MonitorInfoList[index];
                    UA.EnterCriticalSection(ref CritDispImage);
                    try
                    {
                        if (mi.DispImage != IntPtr.Zero) { UA.DeleteObject(mi.DispImage); }
                        mi.DispImage = fi.frame;
                    }
                    finally { UA.LeaveCriticalSection(ref CritDispImage); }
                    mi.LastDispTime = DateTime.UtcNow;
                    mi.BaseInfo.FrameTime = fi.frameTime.ToString(YYYYMMDDHHMMSSFFF);
                    mi.BaseInfo.ResolutionWidth = fi.width;
                    mi.BaseInfo.ResolutionHeight = fi.height;
                    MonitorInfoList[index] = mi;
                    ShowImage(hdc, target, ref mi.DispImage);
                }
                UA.ReleaseDC(target, hdc);
            }
        }
    }
}
