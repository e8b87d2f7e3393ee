using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CALRIVEX.Lib.VIApi;
using ErrorType = CALRIVEX.Lib.VIApi.UserVIAPI.ErrorType;

namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// Monitor windows of multi live, kept in MonitorInfoList as UserVIAPI keeps them. The control
    /// draws into the windows by timer (TimerEventSetFrame), so a window's procedure is left as it
    /// is: the current one is stored as OriginalWndPorc, and the restore in Close puts back the same.
    /// </summary>
    public partial class UserEvAPI
    {
        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
        private static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern IntPtr GetWindowLong32(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Registers a window showing the camera (its index, as the other calls of this control take
        /// cameras) and returns the window's index. A window already registered only has its camera
        /// changed. In live a camera no other window shows is added to the stream.
        /// </summary>
        public int AddMonitorInfo(IntPtr WindowHandle, uint CameraIndex)
        {
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<IntPtr, uint, int>(AddMonitorInfo), new object[] { WindowHandle, CameraIndex });
            }
            if (evHandle == IntPtr.Zero || CheckCameraIndexRange(CameraIndex) != 0)
            {
                return setEventError(ErrorType.ParameterError, "index is out of range. (index:" + CameraIndex + ")");
            }
            uint CameraID = Library.EVAPI_GetCameraId(evHandle, CameraIndex);

            for (int i = 0; i < this.MonitorInfoList.Count; i++)
            {
                if (this.MonitorInfoList[i].BaseInfo.WindowHandle == WindowHandle)
                {
                    MonitorInfoInternal mi = this.MonitorInfoList[i];
                    mi.BaseInfo.CameraID = CameraID;
                    this.MonitorInfoList[i] = mi;
                    return i;
                }
            }

            bool addflag = true;
            if (myState == StateType.LIVE)
            {
                for (int i = 0; i < this.MonitorInfoList.Count; i++)
                {
                    if (this.MonitorInfoList[i].BaseInfo.CameraID == CameraID)
                    {
                        addflag = false;
                    }
                }
            }

            MonitorInfoInternal newmonitorinfo = new MonitorInfoInternal();
            newmonitorinfo.BaseInfo.WindowHandle = WindowHandle;
            newmonitorinfo.BaseInfo.CameraID = CameraID;
            newmonitorinfo.OriginalWndPorc = WindowProcedure(WindowHandle);
            this.MonitorInfoList.Add(newmonitorinfo);

            int index = this.MonitorInfoList.Count - 1;
            if (myState == StateType.LIVE && addflag == true)
            {
                // The stream is set again with the cameras of all windows.
                StartMultiLive();
            }
            CurrentMonitorCheck();

            return index;
        }

        /// <summary>
        /// Removes the window. In live the stream drops a camera no other window shows, and live
        /// ends when no window remains.
        /// </summary>
        public int DelMonitorInfo(IntPtr WindowHandle)
        {
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<IntPtr, int>(DelMonitorInfo), new object[] { WindowHandle });
            }

            int target = -1;
            for (int i = 0; i < this.MonitorInfoList.Count; i++)
            {
                if (WindowHandle == this.MonitorInfoList[i].BaseInfo.WindowHandle)
                {
                    target = i;
                    break;
                }
            }
            if (target < 0)
            {
                return setEventError(ErrorType.ParameterError, "Specified WindowHandle is not registered.");
            }

            uint cameraid = this.MonitorInfoList[target].BaseInfo.CameraID;
            this.MonitorInfoList.RemoveAt(target);

            if (myState == StateType.LIVE)
            {
                if (this.MonitorInfoList.Count < 1)
                {
                    StopMonitorLive();
                }
                else if (!this.MonitorInfoList.Exists(m => m.BaseInfo.CameraID == cameraid))
                {
                    StartMultiLive();
                }
            }
            CurrentMonitorCheck();

            return 0;
        }

        public int DelAllMonitorInfo()
        {
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(DelAllMonitorInfo));
            }

            if (myState == StateType.LIVE)
            {
                StopMonitorLive();
            }
            this.MonitorInfoList.Clear();

            return 0;
        }

        /// <summary>
        /// Marks exactly one registered window as Current. An unknown handle leaves the flags
        /// unchanged and raises ParameterError.
        /// </summary>
        public int SetCurrentMonitor(IntPtr WindowHandle)
        {
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<IntPtr, int>(SetCurrentMonitor), new object[] { WindowHandle });
            }

            if (!this.MonitorInfoList.Exists(m => m.BaseInfo.WindowHandle == WindowHandle))
            {
                return setEventError(ErrorType.ParameterError, "Specified WindowHandle is not registered.");
            }

            for (int i = 0; i < this.MonitorInfoList.Count; i++)
            {
                MonitorInfoInternal mi = this.MonitorInfoList[i];
                mi.BaseInfo.Current = (mi.BaseInfo.WindowHandle == WindowHandle);
                this.MonitorInfoList[i] = mi;
            }
            CurrentMonitorCheck();

            return 0;
        }

        /// <summary>
        /// Blanks the current monitor window (or the control itself when no window is registered)
        /// and forgets the size and time of the frame it showed.
        /// </summary>
        public int ClearImage()
        {
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(ClearImage));
            }

            IntPtr hWnd = this.Handle;
            for (int i = 0; i < this.MonitorInfoList.Count; i++)
            {
                MonitorInfoInternal mi = this.MonitorInfoList[i];
                if (mi.BaseInfo.Current)
                {
                    hWnd = mi.BaseInfo.WindowHandle;
                    mi.BaseInfo.ResolutionWidth = 0;
                    mi.BaseInfo.ResolutionHeight = 0;
                    mi.BaseInfo.FrameTime = string.Empty;
                    this.MonitorInfoList[i] = mi;
                    break;
                }
            }
            using (Graphics g = Graphics.FromHwnd(hWnd))
            {
                g.Clear(Color.Black);
            }

            return 0;
        }

        /// <summary>The window's procedure; none where the system has no user32 (Mono), which keeps no procedures to restore.</summary>
        private static IntPtr WindowProcedure(IntPtr hWnd)
        {
            try
            {
                return IntPtr.Size == 8 ? GetWindowLongPtr64(hWnd, GWL_WNDPROC) : GetWindowLong32(hWnd, GWL_WNDPROC);
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
            catch (EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>Ends live: no more frames are drawn.</summary>
        private void StopMonitorLive()
        {
            SetFrameTimerRunning = false;
            TimerSetFrame.Stop();
            TimerAutoLowRateMode.Stop();
            myStateChange(StateType.NO_OPERATION);
        }

        /// <summary>Makes sure exactly one window is Current (the first flagged one, else the first).</summary>
        private void CurrentMonitorCheck()
        {
            if (this.MonitorInfoList.Count < 1)
            {
                return;
            }
            bool found = false;
            for (int i = 0; i < this.MonitorInfoList.Count; i++)
            {
                MonitorInfoInternal mi = this.MonitorInfoList[i];
                if (mi.BaseInfo.Current)
                {
                    if (found)
                    {
                        mi.BaseInfo.Current = false;
                        this.MonitorInfoList[i] = mi;
                    }
                    found = true;
                }
            }
            if (!found)
            {
                MonitorInfoInternal first = this.MonitorInfoList[0];
                first.BaseInfo.Current = true;
                this.MonitorInfoList[0] = first;
            }
        }
    }
}
