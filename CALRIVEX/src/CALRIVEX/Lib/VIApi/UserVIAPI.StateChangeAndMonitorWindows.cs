/*
 * Part of a WinForms user control that turns changes in its operating state into status events,
 * restarts the live stream for the cameras listed in MonitorInfoList, keeps one monitor marked
 * current, and paints the other monitor windows through a replacement window procedure.
 * myStateChange writes MyState, mirrors it into Lib.MyState, then raises play, search or download
 * events only when a transition enters or leaves a group of states. MonitorInfoList entries are
 * structs read by the stream restart, the current-monitor check and the window procedure, so
 * changes must be written back. Direct3D resources are kept per window handle and released one at
 * a time or all together.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using UA = CALRIVEX.Lib.VIApi.UtilityAPI;

namespace CALRIVEX.Lib.VIApi
{
    public partial class UserVIAPI : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// One record per monitor, kept in MonitorInfoList. Because it is a struct, reading an
        /// entry yields a copy; code that changes a field must write the copy back, as
        /// CurrentMonitorCheck does, or the change is lost.
        /// </summary>
        private struct MonitorInfoInternal
        {
            public MonitorInfo BaseInfo;
            public System.DateTime LastDispTime;
            /// <summary>
            /// Holds the delegate for the replacement window procedure; OriginalWndPorc is the
            /// procedure to which RegisteredMonitorWndProc forwards every message other than
            /// WM_PAINT.
            /// </summary>
            public UA.WndProcDelegate NewWndPorc;
            public IntPtr OriginalWndPorc;
            /// <summary>
            /// Image handle drawn on WM_PAINT; IntPtr.Zero makes OnPaintForOtherMonitor draw the
            /// dummy image instead.
            /// </summary>
            public IntPtr DispImage;
            public Dictionary<int, TitleOperaionInfo> TitleOperationInfoTable;
        }

        /// <summary>
        /// myStateChange casts these numeric values straight to LibVIAPILight.MyStateType, so
        /// reordering or renumbering members changes the state that type receives.
        /// </summary>
        private enum MyStateType
        {
            NO_OPERATION = 0,
            LIVE = 1,
            SEARCH_SEARCHING = 2,
            SEARCH_COMPLETE = 3,
            DOWNLOAD_SEARCHING = 4,
            DOWNLOAD_DOWNLOADING = 5,
            DOWNLOAD_COMPLETE = 6,
            PLAY_SEARCHING = 7,
            PLAY_GOING = 8,
            PLAY_PAUSE = 9,
            PLAY_END = 10,
            PLAY_JUMPSEARCH = 11,
            PLAY_NEXTFRAME_READY = 12,
            PLAY_PREVFRAME_READY = 13
        }
        /// <summary>
        /// Raises status events only for transitions that cross a boundary, so a repeated call with
        /// the same state raises nothing. PSAPI play events pick their targets the same way in each
        /// case: the first EventTargetCameraID entry if any, else camera 0 when MonitorInfoList is
        /// empty, else one event per monitor's camera.
        /// </summary>
        private void myStateChange(MyStateType nextSt)
        {
            MyStateType PreSt;

            try
            {
                PreSt = MyState;

                MyState = nextSt;
                // The state is stored before any event fires, so a handler that reads MyState
                // already sees nextSt, and an exception thrown by a handler leaves the new state
                // in place.
                Lib.MyState = (LibVIAPILight.MyStateType)nextSt;
                // States with no case here (DOWNLOAD_SEARCHING, PLAY_JUMPSEARCH,
                // PLAY_NEXTFRAME_READY, PLAY_PREVFRAME_READY) only update the stored state and
                // raise no event.
                switch (nextSt)
                {
                    case MyStateType.LIVE:
                        // Entering LIVE from any other state reports playback as stopped and live
                        // as running; LIVE to LIVE raises nothing.
                        if (PreSt != MyStateType.LIVE)
                        {
                            setEventPlayStatus(PlayStatusArgs.statusValue.Stop);
                            // When target ids are set, only the first one is reported, even if the
                            // list holds several.
                            if (EventTargetCameraID.Count > 0)
                            {
                                setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Live, EventTargetCameraID[0]);
                            }
                            else
                            {
                                if (MonitorInfoList.Count < 1)
                                {
                                    setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Live, 0);
                                }
                                else
                                {
                                    for (int i = 0; i < MonitorInfoList.Count; i++)
                                    {
                                        setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Live, MonitorInfoList[i].BaseInfo.CameraID);
                                    }
                                }
                            }
                        }
                        break;

                    case MyStateType.PLAY_SEARCHING:
                    case MyStateType.PLAY_GOING:

                        // Moving between PLAY_SEARCHING and PLAY_GOING counts as staying in
                        // playback and raises nothing; only entry from another state reports play.
                        if ((PreSt != MyStateType.PLAY_GOING) &&
                            (PreSt != MyStateType.PLAY_SEARCHING))
                        {
                            // A Speed of 1 means normal rate and any other value means high speed;
                            // e.g. Speed 4 with Direction Reverse reports HiSpeedPlayRev.
                            // Direction is compared only with Normal, so any other value counts as
                            // reverse.
                            if (Speed == 1)
                            {
                                if (Direction == (int)DirectionType.Normal)
                                {
                                    setEventPlayStatus(PlayStatusArgs.statusValue.Play);
                                }
                                else
                                {
                                    setEventPlayStatus(PlayStatusArgs.statusValue.PlayRev);
                                }
                            }
                            else
                            {
                                if (Direction == (int)DirectionType.Normal)
                                {
                                    setEventPlayStatus(PlayStatusArgs.statusValue.HiSpeedPlay);
                                }
                                else
                                {
                                    setEventPlayStatus(PlayStatusArgs.statusValue.HiSpeedPlayRev);
                                }
                            }
                            if (EventTargetCameraID.Count > 0)
                            {
                                setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Play, Convert.ToUInt32(EventTargetCameraID[0]));
                            }
                            else
                            {
                                if (MonitorInfoList.Count < 1)
                                {
                                    setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Play, 0);
                                }
                                else
                                {
                                    for (int i = 0; i < MonitorInfoList.Count; i++)
                                    {
                                        setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Play, MonitorInfoList[i].BaseInfo.CameraID);
                                    }
                                }
                            }
                        }

                        break;

                    case MyStateType.PLAY_PAUSE:

                        // Pause is reported only when leaving active playback; entering PLAY_PAUSE
                        // from LIVE, PLAY_END or any other state raises nothing.
                        if ((PreSt == MyStateType.PLAY_GOING) ||
                            (PreSt == MyStateType.PLAY_SEARCHING))
                        {
                            setEventPlayStatus(PlayStatusArgs.statusValue.Pause);
                            if (EventTargetCameraID.Count > 0)
                            {
                                setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Pause, Convert.ToUInt32(EventTargetCameraID[0]));
                            }
                            else
                            {
                                if (MonitorInfoList.Count < 1)
                                {
                                    setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Pause, 0);
                                }
                                else
                                {
                                    for (int i = 0; i < MonitorInfoList.Count; i++)
                                    {
                                        setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Pause, MonitorInfoList[i].BaseInfo.CameraID);
                                    }
                                }
                            }
                        }

                        break;

                    case MyStateType.PLAY_END:
                        // Playback that ends from GOING or SEARCHING reports Pause rather than
                        // Stop. The PSAPI Pause below is also raised when leaving LIVE, which the
                        // play status above is not.
                        if ((PreSt == MyStateType.PLAY_GOING) ||
                            (PreSt == MyStateType.PLAY_SEARCHING))
                        {
                            setEventPlayStatus(PlayStatusArgs.statusValue.Pause);
                        }
                        if ((PreSt == MyStateType.LIVE) ||
                            (PreSt == MyStateType.PLAY_GOING) ||
                            (PreSt == MyStateType.PLAY_SEARCHING))
                        {
                            if (EventTargetCameraID.Count > 0)
                            {
                                setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Pause, Convert.ToUInt32(EventTargetCameraID[0]));
                            }
                            else
                            {
                                if (MonitorInfoList.Count < 1)
                                {
                                    setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Pause, 0);
                                }
                                else
                                {
                                    for (int i = 0; i < MonitorInfoList.Count; i++)
                                    {
                                        setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Pause, MonitorInfoList[i].BaseInfo.CameraID);
                                    }
                                }
                            }
                        }
                        break;

                    // SearchStatus events bracket a search: Searching on first entry, and
                    // SearchComplete only when coming straight from SEARCH_SEARCHING, so a
                    // completion with no search before it raises nothing.
                    case MyStateType.SEARCH_SEARCHING:
                        if (PreSt != MyStateType.SEARCH_SEARCHING)
                        {
                            setEventSearchStatus(SearchStatus.SearchStatusType.Searching);
                        }
                        break;

                    case MyStateType.SEARCH_COMPLETE:
                        if (PreSt == MyStateType.SEARCH_SEARCHING)
                        {
                            setEventSearchStatus(SearchStatus.SearchStatusType.SearchComplete);
                        }
                        break;

                    // Download events follow the same pattern, with 0 as the audio value for both;
                    // DOWNLOAD_SEARCHING raises nothing, so NoDownload is reported only after
                    // DOWNLOAD_DOWNLOADING.
                    case MyStateType.DOWNLOAD_DOWNLOADING:
                        if (PreSt != MyStateType.DOWNLOAD_DOWNLOADING)
                        {
                            setEventDownloadStatus(DownloadStatus.statusValue.Downloading, 0);
                        }
                        break;

                    case MyStateType.DOWNLOAD_COMPLETE:
                        if (PreSt == MyStateType.DOWNLOAD_DOWNLOADING)
                        {
                            setEventDownloadStatus(DownloadStatus.statusValue.NoDownload, 0);
                        }
                        break;

                    case MyStateType.NO_OPERATION:
                        // Stopping reports Stop for every playback state, including pause,
                        // frame-step and end, but not from LIVE, which reported Stop when it was
                        // entered.
                        if ((PreSt == MyStateType.PLAY_GOING) ||
                            (PreSt == MyStateType.PLAY_SEARCHING) ||
                            (PreSt == MyStateType.PLAY_PAUSE) ||
                            (PreSt == MyStateType.PLAY_NEXTFRAME_READY) ||
                            (PreSt == MyStateType.PLAY_PREVFRAME_READY) ||
                            (PreSt == MyStateType.PLAY_END))
                        {
                            setEventPlayStatus(PlayStatusArgs.statusValue.Stop);
                        }
                        if ((PreSt == MyStateType.LIVE) ||
                            (PreSt == MyStateType.PLAY_GOING) ||
                            (PreSt == MyStateType.PLAY_SEARCHING) ||
                            (PreSt == MyStateType.PLAY_PAUSE) ||
                            (PreSt == MyStateType.PLAY_NEXTFRAME_READY) ||
                            (PreSt == MyStateType.PLAY_PREVFRAME_READY) ||
                            (PreSt == MyStateType.PLAY_END))
                        {
                            if (EventTargetCameraID.Count > 0)
                            {
                                setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Invalid, EventTargetCameraID[0]);
                            }
                            else
                            {
                                // Unlike the other cases, an empty MonitorInfoList here sends no
                                // camera-0 event at all.
                                if (0 < MonitorInfoList.Count)
                                {
                                    for (int i = 0; i < MonitorInfoList.Count; i++)
                                    {
                                        setEventPSAPIPlayStatus(PSAPIPlayStatusArgs.StatusValue.Invalid, MonitorInfoList[i].BaseInfo.CameraID);
                                    }
                                }
                            }
                        }
                        break;
                }

            }
            catch (Exception e)
            {
                // Any exception, including one thrown by an event handler, is reported through the
                // error event with ErrorType.Exception instead of leaving the method.
                setEventError(ErrorType.Exception, e.ToString(), null);
            }
        }

        private class FrameInfo
        {
            public IntPtr frame;
            public Int32 width;
            public Int32 height;
            public Int32 cameraID;
            public DateTime frameTime;
        }

        private class StartEndDateTime
        {
            public DateTime start;
            public DateTime end;
        }

        private class StartEndDateTimeAndRecType
        {
            public DateTime start;
            public DateTime end;
            public int rectype;
            public bool fAdjustStart;
            public bool fAdjustEnd;
        }

        public struct DataInfo
        {
            public DateTime start;
            public DateTime end;
        }
        /// <summary>
        /// Delegate type taking a camera index, start and end times as strings, and a flag; the
        /// callee fills both DataInfo lists through ref and returns an int.
        /// </summary>
        private delegate int DelegateSearchVideoAudioList(uint CameraIndex, string start, string end,
                                                          uint flag, ref List<DataInfo> vList,
                                                          ref List<DataInfo> aList);

        /// <summary>
        /// Combines two DataInfo lists into listnew, which is passed by ref so the callee may
        /// replace the list object itself, and returns an int.
        /// </summary>
        private delegate int DelegateIntersectVideoAudioList(List<DataInfo> list1, List<DataInfo> list2,
                                                              ref List<DataInfo> listnew);

        /// <summary>
        /// Normal and FORWARD are both 0, and Reverse and PAUSE are both 1, so Reverse == PAUSE is
        /// true and myStateChange treats a stored 1 as reverse.
        /// </summary>
        private enum DirectionType
        {
            Normal = 0,
            Reverse = 1,
            FORWARD = Normal,
            // StopLive passes it to PlayControl, where 1 is STOP_LIVE.
            PAUSE = 1,
        }

        public enum DispModeType
        {
            GDI = 0,
            Direct3D9 = 1,
            GDIplus = 2,
        }

        private struct DownloadInfo
        {
            public int camera;
            public DateTime start;
            public DateTime end;
            public string filepath;
        }

        /// <summary>
        /// Success is 0 and every failure is negative; Exception (-100) is the code myStateChange
        /// reports when it catches an exception.
        /// </summary>
        public enum ErrorType : int
        {
            NoError = 0,
            ParameterError = -1,
            DllNotFound = -2,
            OpenError = -3,
            AlreadyOpened = -4,
            NotOpenedYet = -5,
            APIError = -6,
            WindowError = -7,
            LoginFailed = -8,
            GetDeviceInfoError = -9,
            GetDeviceIDError = -10,
            GetCameraInfoError = -11,
            GetCameraIDError = -12,
            ServerDisconnect = -13,
            CameraDisconnect = -14,
            ServerStorageAlarm = -15,
            LiveStartError = -16,
            ServerConfigNotification = -17,
            DirectoryNotExist = -18,
            DownloadError = -19,
            GetAudioIDError = -20,
            GetAudioInfoError = -21,
            GetRecvStreamError = -22,
            GetAudioDataError = -23,
            SetAudioFrameError = -24,
            Exception = -100,
        }

        private enum EventEnable : int
        {
            Disable = 0,
            Enable = 1,
        }

        /// <summary>
        /// Public data for one monitor. CurrentMonitorCheck keeps Current true on exactly one entry
        /// of MonitorInfoList whenever the list is not empty.
        /// </summary>
        public struct MonitorInfo
        {
            public IntPtr WindowHandle;
            public UInt32 CameraID;
            public bool Current;
            public string FrameTime;
            public int ResolutionHeight;
            public int ResolutionWidth;
            public int PicturePosTopX;
            public int PicturePosTopY;
            public int PicturePosBottomX;
            public int PicturePosBottomY;
            public int FastLiveMode;
            public int AudioRcvEnable;
        }

        private struct MetaData
        {
            public Int32 CameraID;
            public Int32 ServerID;
            public Int32 FileID;
            public Int32 TotalFrames;
            public DateTime StartTime;
            public DateTime EndTime;
            public int RecordingType;
            public bool Flag;
            public int FileManipulationStatus;
        }

        /// <summary>
        /// The alias names below share values with the primary ones, so PanTiltStop, IrisStop and
        /// FocusStop all equal Stop (0) and cannot be told apart once converted to int.
        /// </summary>
        public enum PTZControl : int
        {
            Stop = 0,
            PanLeft = 1,
            PanRight = 2,
            TiltDown = 3,
            TiltUp = 4,
            LeftUp = 5,
            RightUp = 6,
            LeftDown = 7,
            RightDown = 8,
            ZoomOut = 9,
            ZoomIn = 10,
            ShutterOpen = 11,
            ShutterClose = 12,
            FocusFar = 13,
            FocusNear = 14,
            // Names used by the PTZ methods.
            DownLeft = LeftDown,
            DownRight = RightDown,
            IrisOpen = ShutterOpen,
            IrisClose = ShutterClose,
            PanTiltStop = Stop,
            IrisStop = Stop,
            FocusStop = Stop,
        }

        private enum PlayControlType : int
        {
            StopPlay = 0,
            StopLive = 1,
            StopFilePlay = 2,
            Pause = 3,
            Play = 4,
            RevPlay = 5,
            NFrame = 6,
            PFrame = 7,
            HiSpeed = 8,
            HiSpeedRev = 9,
            NRecord = 10,
            PRecord = 11,
        }

        /// <summary>
        /// Each step doubles the one before: 1, 2, 4, 8, 16. Step1 matches the Speed of 1 that
        /// myStateChange treats as normal rate, and every other step counts as high speed there.
        /// </summary>
        private enum PlaySpeedState : int
        {
            Step1 = 1,
            Step2 = 2,
            Step3 = 4,
            Step4 = 8,
            Step5 = 16,
        }

        private struct RecordSeparatedTime
        {
            public DateTime dt;
            public bool isStart;
            public bool isValid;
        }

        private struct SearchInfo
        {
            public int cameraID;
            public DateTime startTime;
            public DateTime endTime;
            public uint type;
            public int syncmode;
        }

        /// <summary>
        /// MASK is 260, the OR of SCH (4) and VMD (256), so type &amp; MASK keeps only these two
        /// bits, e.g. 0x105 &amp; 260 gives 0x104.
        /// </summary>
        [Flags]
        public enum SearchType : uint
        {
            SCH = 4,
            VMD = 256,
            MASK = 260,
        }

        public enum SyncModeType : int
        {
            Sync = 0,
            Async = 1,
        }
#region D3D
        /// <summary>
        /// Direct3D9 resources for one window, stored in DirectXGraphicsInfoTable under the window
        /// handle; because this is a class, the ref arguments in ReleaseDirectXGraphics update the
        /// stored object.
        /// </summary>
        private class D3D9Info
        {
            public IntPtr pD3D9 = IntPtr.Zero;
            public IntPtr pD3DPresent = IntPtr.Zero;
            public IntPtr pDevice = IntPtr.Zero;
            public IntPtr pOffScreen = IntPtr.Zero;
            public int lastWidth = 0;
            public int lastHeight = 0;
        }
#endregion
        private class TitleOperaionInfo
        {
            public int command = 0;

            public string text = string.Empty;
            public int xPosition = 0;
            public int yPosition = 0;
            public int align = 0;
            public string font = string.Empty;
            public int fontSize = 0;
            public int foreColor = 0;
            public int borderColor = 0;
            public int style = 0;
        }

        /// <summary>
        /// Adding and removing a camera both restart the whole live stream from MonitorInfoList, so
        /// the list must already hold the new camera set when these are called.
        /// </summary>
        private int LiveStreamAddCamera()
        {
            int Ret = 0;

            Ret = ReStartLiveStream();

            return Ret;
        }

        private int LiveStreamDelCamera()
        {
            int Ret = 0;
            Ret = ReStartLiveStream();

            return Ret;
        }

        /// <summary>
        /// Returns 0 on success, -1 when no server object exists, -2 when MonitorInfoList is empty,
        /// and -3 when StartLiveStream throws. The current stream is stopped before the list is
        /// checked, so a -2 result still leaves live video stopped.
        /// </summary>
        private int ReStartLiveStream()
        {
            int Ret = 0;

            if (viServer == null)
            {
                Ret = -1;
            }
            else
            {
 
                StopLiveStream();

                if (MonitorInfoList.Count > 0)
                {
                    try
                    {
                        int[] cameraidArray = new int[MonitorInfoList.Count];
                        for (int i = 0; i < cameraidArray.Length; i++)
                        {
                            // CameraID is a UInt32 cast to int; in the default unchecked context,
                            // ids above int.MaxValue wrap, e.g. 4294967295 becomes -1.
                            cameraidArray[i] = (int)MonitorInfoList[i].BaseInfo.CameraID;
                        }

                        viServer.StartLiveStream(cameraidArray);
                    }
                    catch (Exception)
                    {
                        Ret = -3;
                    }
                }
                else
                {
                    Ret = -2;
                }
            }

            return Ret;
        }

        /// <summary>
        /// Leaves exactly one monitor marked current when the list is not empty. The first Current
        /// entry stays, later ones are cleared, and entry 0 is chosen if none is set; e.g. [false,
        /// true, true] becomes [false, true, false], and [false, false] becomes [true, false].
        /// Always returns 0 and does nothing on an empty list.
        /// </summary>
        private int CurrentMonitorCheck()
        {
            if (0 < MonitorInfoList.Count)
            {
                int currentCount = 0;
                for (int i = 0; i < MonitorInfoList.Count; i++)
                {
                    if (MonitorInfoList[i].BaseInfo.Current)
                    {
                        currentCount++;
                        if (1 < currentCount)
                        {
                            MonitorInfoInternal extraInfo;
                            extraInfo = MonitorInfoList[i];
                            extraInfo.BaseInfo.Current = false;
                            MonitorInfoList[i] = extraInfo;
                        }
                    }
                }

                if (currentCount == 0)
                {
                    MonitorInfoInternal firstInfo;
                    firstInfo = MonitorInfoList[0];
                    firstInfo.BaseInfo.Current = true;
                    MonitorInfoList[0] = firstInfo;
                }
            }

            return 0;
        }

        /// <summary>
        /// Replacement window procedure for monitor windows. It finds the MonitorInfoList entry
        /// whose WindowHandle matches, handles WM_PAINT itself and returns zero, and forwards every
        /// other message to that entry's original procedure through CallWindowProc.
        /// </summary>
        public IntPtr RegisteredMonitorWndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
#region WM_PAINT
            MonitorInfoInternal info = new MonitorInfoInternal();
            // Takes the first matching entry; if none matches, info stays the default struct with
            // zero handles.
            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                if (MonitorInfoList[i].BaseInfo.WindowHandle == hWnd)
                {
                    info = MonitorInfoList[i];
                    break;
                }
            }

            
            const uint WM_PAINT = 0x000f;
            switch (msg)
            {
                case WM_PAINT:
                    OnPaintForOtherMonitor(info);
                    return IntPtr.Zero;
            }
            return UA.CallWindowProc(info.OriginalWndPorc, hWnd, msg, wParam, lParam);
#endregion
        }

        /// <summary>
        /// BeginPaint and EndPaint must be paired: BeginPaint validates the update region, and
        /// without it Windows would keep sending WM_PAINT. Because info is a copy, any change
        /// ShowImage makes to DispImage through ref stays in this copy and does not reach
        /// MonitorInfoList.
        /// </summary>
        private void OnPaintForOtherMonitor(MonitorInfoInternal info)
        {
            UA.PAINTSTRUCT ps;
            IntPtr hdc = UA.BeginPaint(info.BaseInfo.WindowHandle, out ps);
            if (IntPtr.Zero != info.DispImage)
            {
                ShowImage(hdc, info.BaseInfo.WindowHandle, ref info.DispImage);
            }
            else
            {
                ShowDummyImage(info.BaseInfo.WindowHandle);

            }
            UA.EndPaint(info.BaseInfo.WindowHandle, ref ps);
        }

        /// <summary>
        /// Releases the off-screen surface, the device and the Direct3D object in that order, frees
        /// the present parameters, then removes the entry; a handle with no entry is ignored.
        /// </summary>
        private void ReleaseDirectXGraphics(IntPtr hWnd)
        {
            if (DirectXGraphicsInfoTable.ContainsKey(hWnd))
            {
                D3D9Info info = DirectXGraphicsInfoTable[hWnd];
                UA.D3D9.ReleaseDirectXGraphics(ref info.pOffScreen, ref info.pDevice, ref info.pD3D9);
                UA.D3D9.DelD3DPresentParameters(ref info.pD3DPresent);
                DirectXGraphicsInfoTable.Remove(hWnd);
            }
        }

        /// <summary>
        /// Releases every window's resources, then clears the table after the loop, because
        /// removing entries while enumerating a Dictionary would throw InvalidOperationException.
        /// </summary>
        private void ReleaseDirectXGraphicsAll()
        {
            foreach (IntPtr key in DirectXGraphicsInfoTable.Keys)
            {
                D3D9Info info = DirectXGraphicsInfoTable[key];
                UA.D3D9.ReleaseDirectXGraphics(ref info.pOffScreen, ref info.pDevice, ref info.pD3D9);
                UA.D3D9.DelD3DPresentParameters(ref info.pD3DPresent);
            }

            DirectXGraphicsInfoTable.Clear();
        }

        /// <summary>
        /// Disposes only the designer components; Direct3D resources are freed separately through
        /// the release methods.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Timer callback that clears PlaybackNeedSleep. System.Timers.Timer raises Elapsed on a
        /// thread-pool thread unless a SynchronizingObject is set, so this write may happen off the
        /// UI thread.
        /// </summary>
        private void OnElapsed_TimerPlaybackNeedSleepClear(object source, System.Timers.ElapsedEventArgs args)
        {
            this.PlaybackNeedSleep = false;
        }

        #region Designer generated code

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserVIAPI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Purple;
            this.Name = "UserVIAPI";
            this.ResumeLayout(false);

        }
#endregion
    }
}
