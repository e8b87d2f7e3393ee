using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using CALRIVEX.Lib.VIApi;
using ErrorType = CALRIVEX.Lib.VIApi.UserVIAPI.ErrorType;

namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// Playback of one camera's recordings, as the video server control (VIApi) plays them: Play from
    /// a time (empty: the newest recording; "yyyy/MM/dd Uhh:mm:ss" is UTC, without the U local time),
    /// PlayControl with the VIApi command numbers, PlayControlByTime, the play status and FrameTime of
    /// the frame shown. The recordings of the camera are searched from OldestDate; the recorder plays
    /// them as frames one second apart, frame n being the second n after the search start
    /// (EVAPI_SetFrame / EVAPI_GetFrame / EVAPI_SetPlaySpeed, the speed negative in reverse).
    /// </summary>
    public partial class UserEvAPI
    {
        /// <summary>PlayControl commands (the VIApi numbers; 10 and 11 skip to the next or previous recording).</summary>
        private enum PlayCommand
        {
            Stop = 0,
            Pause = 3,
            Forward = 4,
            Reverse = 5,
            StepForward = 6,
            StepBack = 7,
            SpeedUp = 8,
            SpeedUpReverse = 9,
            SkipNext = 10,
            SkipPrevious = 11,
        }

        private const int MaxSpeed = 5;

        /// <summary>Camera played (0: none), the start of its search and its recordings (UTC, in time order).</summary>
        private UInt32 _playCameraId = 0;
        private DateTime _playSearchStart;
        private List<MetaData> _playSpans = new List<MetaData>();
        private int _playStatus = (int)PlayStatusArgs.statusValue.Stop;

        /// <summary>The play status (PlayStatusArgs.statusValue: stop, play, reverse, fast, fast reverse, pause).</summary>
        public int PlayStatus
        {
            get { return Get(() => _playStatus); }
        }

        /// <summary>Time (UTC, "yyyy/MM/dd HH:mm:ss:fff") of the first recorded frame of the camera played.</summary>
        public string StartFrameTime
        {
            get { return Get(() => _playSpans.Count == 0 ? string.Empty : _playSpans[0].StartTime.ToString(YYYYMMDDHHMMSSFFF)); }
        }

        /// <summary>Time (UTC) of the last recorded frame of the camera played.</summary>
        public string LastFrameTime
        {
            get { return Get(() => _playSpans.Count == 0 ? string.Empty : _playSpans[_playSpans.Count - 1].EndTime.ToString(YYYYMMDDHHMMSSFFF)); }
        }

        /// <summary>
        /// Number (from 1) of the recording the frame shown belongs to; "0" when it lies in no recording.
        /// </summary>
        public string RecordNo
        {
            get
            {
                return Get(() =>
                {
                    DateTime frame = ParseFrameTime(_FrameTime);
                    int index = _playSpans.FindIndex(s => s.StartTime <= frame && frame <= s.EndTime);
                    return (index + 1).ToString(CultureInfo.InvariantCulture);
                });
            }
        }

        /// <summary>Starts playing the camera (its index) from start; empty start plays the newest recording.</summary>
        public int Play(uint CameraIndex, string start)
        {
            if (InvokeRequired)
            {
                return (int)Invoke(new Func<uint, string, int>(Play), CameraIndex, start);
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.Play(" + CameraIndex + ", " + start + ")");

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[Play]");
            }
            if (CheckCameraIndexRange(CameraIndex) != 0)
            {
                return setEventError(ErrorType.ParameterError, "index is out of range. (index:" + CameraIndex + ")");
            }
            UInt32 cameraId = Library.EVAPI_GetCameraId(evHandle, CameraIndex);
            DateTime target;
            if (!string.IsNullOrEmpty(start) && !TryParsePlayTime(start, out target))
            {
                return setEventError(ErrorType.ParameterError, "start time is invalid. [" + start + "]");
            }

            // The recordings of the camera, searched in blocking mode, are the frames the recorder plays.
            Library.EVAPI_SetNonBlocking(evHandle, 0);
            List<MetaData> spans = new List<MetaData>();
            DateTime searchStart = OldestDate;
            if (search(new UInt32[] { cameraId }, searchStart, DateTime.UtcNow, 0, ref spans) < 0)
            {
                return setEventError(ErrorType.APIError, "[Play]");
            }
            spans.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
            _playCameraId = cameraId;
            _playSearchStart = searchStart;
            _playSpans = spans;
            if (string.IsNullOrEmpty(start))
            {
                target = spans.Count == 0 ? DateTime.UtcNow : spans[spans.Count - 1].EndTime;
            }
            else
            {
                TryParsePlayTime(start, out target);
            }

            Speed = 1;
            Direction = 0;
            if (SetPlayFrame(target, 0) < 0 || Library.EVAPI_SetPlaySpeed(evHandle, 1) < 0)
            {
                return setEventError(ErrorType.APIError, "[EVAPI_SetFrame]");
            }
            StartPlayTimer();
            UpdatePlayFrame();
            SetPlayStatus(PlayStatusArgs.statusValue.Play);
            return 0;
        }

        /// <summary>
        /// Changes the play: stop, pause, play forward or back at a speed (1-5), a frame forward or back,
        /// one step faster, or to the next or previous recording. Without a play, commands other than stop
        /// are ignored.
        /// </summary>
        public int PlayControl(int CommandB, int speed)
        {
            if (InvokeRequired)
            {
                return (int)Invoke(new Func<int, int, int>(PlayControl), CommandB, speed);
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.PlayControl(" + CommandB + ", " + speed + ")");

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[PlayControl]");
            }
            if (_playCameraId == 0 || (_playStatus == (int)PlayStatusArgs.statusValue.Stop && CommandB != (int)PlayCommand.Stop))
            {
                return 0;
            }

            UpdatePlayFrame();
            DateTime now = ParseFrameTime(_FrameTime);
            int result = 0;
            switch ((PlayCommand)CommandB)
            {
                case PlayCommand.Stop:
                    result = Library.EVAPI_SetPlaySpeed(evHandle, 0);
                    Speed = 0;
                    SetPlayStatus(PlayStatusArgs.statusValue.Stop);
                    break;
                case PlayCommand.Pause:
                    result = Library.EVAPI_SetPlaySpeed(evHandle, 0);
                    Speed = 0;
                    SetPlayStatus(PlayStatusArgs.statusValue.Pause);
                    break;
                case PlayCommand.Forward:
                case PlayCommand.Reverse:
                case PlayCommand.SpeedUp:
                case PlayCommand.SpeedUpReverse:
                    bool reverse = CommandB == (int)PlayCommand.Reverse || CommandB == (int)PlayCommand.SpeedUpReverse;
                    bool faster = CommandB == (int)PlayCommand.SpeedUp || CommandB == (int)PlayCommand.SpeedUpReverse;
                    Speed = Math.Max(1, Math.Min(MaxSpeed, faster ? Speed + 1 : speed));
                    Direction = reverse ? 1 : 0;
                    result = Library.EVAPI_SetPlaySpeed(evHandle, reverse ? -Speed : Speed);
                    SetPlayStatus(reverse ? (Speed == 1 ? PlayStatusArgs.statusValue.PlayRev : PlayStatusArgs.statusValue.HiSpeedPlayRev)
                                          : (Speed == 1 ? PlayStatusArgs.statusValue.Play : PlayStatusArgs.statusValue.HiSpeedPlay));
                    break;
                case PlayCommand.StepForward:
                case PlayCommand.StepBack:
                    Speed = 0;
                    Direction = CommandB == (int)PlayCommand.StepBack ? 1 : 0;
                    result = Library.EVAPI_SetPlaySpeed(evHandle, 0);
                    if (result >= 0)
                    {
                        result = SetPlayFrame(now.AddSeconds(Direction == 0 ? 1 : -1), Direction);
                    }
                    SetPlayStatus(PlayStatusArgs.statusValue.Pause);
                    break;
                case PlayCommand.SkipNext:
                    int next = _playSpans.FindIndex(s => s.StartTime > now);
                    if (next >= 0)
                    {
                        result = SetPlayFrame(_playSpans[next].StartTime, Direction);
                    }
                    break;
                case PlayCommand.SkipPrevious:
                    int previous = _playSpans.FindLastIndex(s => s.EndTime < now);
                    if (previous >= 0)
                    {
                        result = SetPlayFrame(_playSpans[previous].EndTime, Direction);
                    }
                    break;
            }
            UpdatePlayFrame();
            return result < 0 ? setEventError(ErrorType.APIError, "[PlayControl]") : 0;
        }

        /// <summary>Moves the play to a time (the form Play takes), keeping its speed and direction.</summary>
        public int PlayControlByTime(string start)
        {
            if (InvokeRequired)
            {
                return (int)Invoke(new Func<string, int>(PlayControlByTime), start);
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.PlayControlByTime(" + start + ")");

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[PlayControlByTime]");
            }
            DateTime target;
            if (string.IsNullOrEmpty(start) || !TryParsePlayTime(start, out target))
            {
                return setEventError(ErrorType.ParameterError, "start is empty.");
            }
            if (_playCameraId == 0 || _playStatus == (int)PlayStatusArgs.statusValue.Stop)
            {
                return 0;
            }
            if (SetPlayFrame(target, Direction) < 0)
            {
                return setEventError(ErrorType.APIError, "[EVAPI_SetFrame]");
            }
            UpdatePlayFrame();
            return 0;
        }

        /// <summary>
        /// The picture shown: the frame played, else the current monitor's live picture; null when
        /// there is none.
        /// </summary>
        public Bitmap SnapShot()
        {
            if (InvokeRequired)
            {
                return (Bitmap)Invoke(new Func<Bitmap>(SnapShot));
            }
            if (evHandle == IntPtr.Zero)
            {
                return null;
            }
            UInt32 cameraId = _playCameraId;
            int width = Math.Max(ClientSize.Width, 1), height = Math.Max(ClientSize.Height, 1);
            if (cameraId == 0 || _playStatus == (int)PlayStatusArgs.statusValue.Stop)
            {
                MonitorInfoInternal current = MonitorInfoList.Find(m => m.BaseInfo.Current);
                if (current.BaseInfo.WindowHandle == IntPtr.Zero || myState != StateType.LIVE)
                {
                    return null;
                }
                cameraId = current.BaseInfo.CameraID;
            }
            else
            {
                UpdatePlayFrame();
            }
            int stride = (width * 3 + 3) & ~3;
            IntPtr buffer = Marshal.AllocHGlobal(stride * height);
            try
            {
                dib_header_t header = new dib_header_t();
                if (Library.EVAPI_GetDibSizedEx(evHandle, cameraId, buffer, (uint)(stride * height), ref header, width, height) <= 0)
                {
                    return null;
                }
                return DibToBitmap(buffer, width, height);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Positions the play at the recorded frame of the time: the time itself when recorded, else
        /// the nearest recorded frame in the direction of play (the last one at the end).
        /// </summary>
        private int SetPlayFrame(DateTime utc, int direction)
        {
            DateTime frame = utc;
            if (!_playSpans.Exists(s => s.StartTime <= utc && utc <= s.EndTime) && _playSpans.Count > 0)
            {
                int next = direction == 0 ? _playSpans.FindIndex(s => s.StartTime > utc) : _playSpans.FindLastIndex(s => s.EndTime < utc);
                frame = next >= 0 ? (direction == 0 ? _playSpans[next].StartTime : _playSpans[next].EndTime)
                      : (direction == 0 ? _playSpans[_playSpans.Count - 1].EndTime : _playSpans[0].StartTime);
            }
            if (frame < _playSearchStart)
            {
                frame = _playSearchStart;
            }
            return Library.EVAPI_SetFrame(evHandle, (uint)(frame - _playSearchStart).TotalSeconds);
        }

        /// <summary>FrameTime of the frame the recorder plays now.</summary>
        private void UpdatePlayFrame()
        {
            if (evHandle != IntPtr.Zero && _playCameraId != 0)
            {
                _FrameTime = _playSearchStart.AddSeconds(Library.EVAPI_GetFrame(evHandle)).ToString(YYYYMMDDHHMMSSFFF);
            }
        }

        /// <summary>The play is drawn by the frame timer, as live is.</summary>
        private void StartPlayTimer()
        {
            TimerSetFrame.Interval = Math.Max(_SleepMilliseconds, 1);
            SetFrameTimerRunning = true;
            TimerSetFrame.Start();
        }

        private void SetPlayStatus(PlayStatusArgs.statusValue status)
        {
            _playStatus = (int)status;
            if (evPlayStatus != null && _PlayStatusEnable == 1)
            {
                try { evPlayStatus(this, new PlayStatusArgs(_playStatus)); } catch (Exception) { }
            }
        }

        /// <summary>"yyyy/MM/dd hh:mm:ss", with a U before the hour for UTC (as Search takes it), to UTC.</summary>
        private static bool TryParsePlayTime(string text, out DateTime utc)
        {
            bool isUtc = text.IndexOf("U", StringComparison.Ordinal) >= 0;
            DateTime time;
            if (!DateTime.TryParse(text.Replace("U", " ").Replace("#", ""), CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                utc = DateTime.MinValue;
                return false;
            }
            utc = isUtc ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time.ToUniversalTime();
            return true;
        }

        private static DateTime ParseFrameTime(string frameTime)
        {
            DateTime time;
            return DateTime.TryParseExact(frameTime, YYYYMMDDHHMMSSFFF, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out time)
                ? time : DateTime.MinValue;
        }
    }
}
