/*
 * Connects this control's public API to the viServer connection. It closes the connection, builds
 * camera and device tables from server metadata, starts live and playback streams, and manages
 * monitor windows. Each public method here first checks InvokeRequired and re-enters itself on the
 * control's thread, so viServer, MonitorInfoList, EventTargetCameraID and the
 * cameraInfo/deviceInfo arrays are used from that thread. GetNumCamera must run before
 * GetCameraInfo or GetDeviceInfo, because it fills the arrays those methods read. AddMonitorInfo
 * swaps a window's procedure for RegisteredMonitorWndProc, and DelMonitorInfo or DelAllMonitorInfo
 * put the saved one back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Videoinsight.LIB;
using CALRIVEX.Lib.VIApi;
using System.Threading;
using System.Threading.Tasks;

using UA = CALRIVEX.Lib.VIApi.UtilityAPI;

namespace CALRIVEX.Lib.VIApi
{
    public partial class UserVIAPI  : UserControl
    {
        //============================================
        /// <summary>
        /// サーバとの接続を閉じる
        /// </summary>
        /// <returns></returns>
        public int Close()
        {
            // Invoke runs Close again on the control's thread and hands back its return value, so
            // the teardown below only ever runs on that thread.
            if (InvokeRequired)
            {
                return (int)Invoke(new Func<int>(Close));
            }
            // With no connection, the result is whatever setEventError returns for NotOpenedYet,
            // so calling Close a second time ends here.
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[Close]", null);
            }

            //v1.1.0 
            viServer.OnNewFrame = null;
            // Together with OnNewFrame above, the frame, metadata, disconnect and playback-end
            // handlers are cleared before the streams are stopped and viServer is dropped, so the
            // teardown does not run with those callbacks still attached.
            viServer.OnMetadata = null;
            viServer.OnServerDisconnect = null;
            viServer.OnPlaybackReachedEnd = null;

            // Live and playback are stopped and any download is cancelled while viServer is still
            // set; the null assignment comes only after these calls.
            StopLiveStream();
            StopPlaybackStream();
            viServer.CancelDownload();
            // With the event target list empty, GetCurrentID returns 0xffffffff until StartLive or
            // Play adds a camera again.
            this.EventTargetCameraID.Clear();
            this.viServer = null;

            // Two display modes: with no registered monitor the control's own DispImage bitmap is
            // freed, otherwise only the image of the monitor flagged Current.
            if (this.MonitorInfoList.Count < 1)
            {
                // CritDispImage guards the display bitmap handles; the same section is entered for
                // the per-monitor image in the other branch.
                UA.EnterCriticalSection(ref CritDispImage);
                try
                {
                    if (this.DispImage != IntPtr.Zero)
                    {
                        // DeleteObject frees the GDI handle, and resetting it to IntPtr.Zero makes
                        // the check above skip it on any later pass, so the handle is not freed
                        // twice.
                        UA.DeleteObject(this.DispImage);
                        this.DispImage = IntPtr.Zero;
                    }
                }
                finally
                {
                    UA.LeaveCriticalSection(ref CritDispImage);
                }
                // With no image left, the reported resolution falls back to the size of
                // DispImageDummy.
                this.ResolutionWidth = this.DispImageDummy.Width;
                this.ResolutionHeight = this.DispImageDummy.Height;
            }
            else
            {
                // Only the first monitor flagged Current is cleared; the loop breaks after it, and
                // every other monitor keeps its image and resolution.
                for (int i = 0; i < this.MonitorInfoList.Count; i++)
                {
                    // The entry is read into mi, changed, and then assigned back to slot i so the
                    // list holds the updated values.
                    MonitorInfoInternal mi = this.MonitorInfoList[i];
                    if (mi.BaseInfo.Current == true)
                    {
                        UA.EnterCriticalSection(ref CritDispImage);
                        try
                        {
                            if (mi.DispImage != IntPtr.Zero)
                            {
                                UA.DeleteObject(mi.DispImage);
                                mi.DispImage = IntPtr.Zero;
                            }
                        }
                        finally
                        {
                            UA.LeaveCriticalSection(ref CritDispImage);
                        }
                        // The per-monitor resolution falls back to the size of the dummy image, as
                        // in the no-monitor branch.
                        mi.BaseInfo.ResolutionWidth = this.DispImageDummy.Width;
                        mi.BaseInfo.ResolutionHeight = this.DispImageDummy.Height;
                        this.MonitorInfoList[i] = mi;
                        break;
                    }
                }
            }

            // Success is 0; the error paths return setEventError's value instead.
            return 0;
        }

        //============================================
        /// <summary>
        /// 初期化済みか判断する
        /// </summary>
        public bool IsOpened()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                // True while viServer is set; Close is the shown path that sets it back to null.
                return (bool)this.Invoke(new Func<bool>(IsOpened));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            return this.viServer != null;
        }

        //============================================
        /// <summary>
        /// デバイス数取得
        /// </summary>
        /// <remarks>
        /// 取得できるデバイス数は常に0。
        /// </remarks>
        public int GetNumDevice()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                // Always 0; device entries come one per camera from GetNumCamera and are read
                // through GetDeviceInfo using the camera index.
                return (int)this.Invoke(new Func<int>(GetNumDevice));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            return 0;

        }

        //============================================
        /// <summary>
        /// カメラの数を取得
        /// </summary>
        /// <returns>
        /// カメラの数
        /// </returns>
        public int GetNumCamera()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(GetNumCamera));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========


            if (viServer == null)
            {
                // Without a connection no camera table is built, and the previous arrays stay as
                // they were.
                return setEventError(ErrorType.NotOpenedYet, "[GetNumCamera]", null);
            }

            // Both arrays are filled in the order the dictionary enumerates, so the same index in
            // cameraInfo and deviceInfo describes the same camera.
            Dictionary<int, CameraInformation> cams =  viServer.GeCamerasMetadataEx();
            if (cams != null)
            {
                viServer.GetCamerasMetadataChnl(this.viServer.ServerInfomation.ID);
                // Each call replaces both arrays with new ones sized to the camera count, so
                // indexes from an earlier call can point to a different camera afterwards.
                this.cameraInfo = new CameraInfo[cams.Count];
                this.deviceInfo = new DeviceInfo[cams.Count];
                int idx = 0;
                foreach (var item in cams)
                {
                    CameraInfo ci = new CameraInfo();

                    // CameraID and DeviceID both take the server's camera ID, so each device maps
                    // to exactly one camera.
                    ci.CameraID             = item.Value.ID;
                    ci.CameraName           = item.Value.Name;
                    ci.Ch                   = (uint)item.Value.cameraNumber;
                    ci.DeviceID             = item.Value.ID;
                    // FourCC is matched with case-sensitive ordinal Equals: "H264" maps to 5,
                    // "DIVX" to 4, and "MJPEG" or any other text, including "h264", maps to 0.
                    if (item.Value.FourCC.Equals("H264"))
                    {
                        ci.Format = 5; // H.264
                    }
                    else if (item.Value.FourCC.Equals("DIVX"))
                    {
                        ci.Format = 4; // MPEG4
                    }
                    else if (item.Value.FourCC.Equals("MJPEG"))
                    {
                        ci.Format = 0; // MJPEG
                    }
                    else
                    {
                        ci.Format = 0; // MJPEG
                    }
                    ci.Framerate            = item.Value.FrameRate;
                    ci.HeightResolution     = item.Value.FrameHeight;
                    // The boolean flags Active and IsPTZ are stored as 1 or 0 in the uint-style
                    // fields.
                    if (item.Value.Active)
                    {
                        ci.IsCameraEnabled      = 1; // TRUE
                    }
                    else
                    {
                        ci.IsCameraEnabled = 0;      // FALSE
                    }
                    if (item.Value.IsPTZ)
                    {
                        ci.PTZ                  = 1; // TRUE
                    }
                    else
                    {
                        ci.PTZ = 0;               // FALSE
                    }
                    // Quality is fixed at 0 for every camera.
                    ci.Quality              = 0;
                    ci.WidthResolution      = item.Value.FrameWidth;

                    DeviceInfo di = new DeviceInfo();
                    di.DeviceID             = item.Value.ID;
                    // Description is split at its first space, e.g. "Dome Lobby Cam" gives Type
                    // "Dome" and DeviceName "Lobby Cam"; with no space the whole text becomes
                    // DeviceName and Type is "Unknown".
                    int index = item.Value.Description.IndexOf(' ');
                    if (index != -1)
                    {
                        di.DeviceName = item.Value.Description.Substring(index + 1);
                        ci.Type = item.Value.Description.Substring(0, index);
                    }
                    else
                    {
                        di.DeviceName = item.Value.Description;
                        ci.Type = "Unknown";
                    }
                    // Firmware and Serial are left null, while the address, credentials and HTTP
                    // port are copied from the camera metadata.
                    di.Firmware             = null;
                    di.IPA                  = item.Value.IPAddress;
                    di.Password             = item.Value.Password;
                    di.Port                 = (uint)item.Value.HTTPPort;
                    di.Serial               = null;
                    di.UserID               = item.Value.UserName;
                    cameraInfo[idx]         = ci;
                    deviceInfo[idx]         = di;
                    idx++;
                }
                // With zero cameras the arrays are empty and 0 is returned, so every index passed
                // to GetCameraInfo is then out of range.
                return cams.Count;
            }
            else
            {
                // A null dictionary is reported with the same NotOpenedYet code as a missing
                // connection, and the previous arrays are left in place.
                return setEventError(ErrorType.NotOpenedYet, "[GetNumCamera]", null);
            }
                
        }

        //============================================
        /// <summary>
        /// サーバ情報を取得
        /// </summary>
        /// <returns>
        /// サーバ情報
        /// </returns>
        public ServerInfo GetServerInfo()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (ServerInfo)this.Invoke(new Func<ServerInfo>(GetServerInfo));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========


            if (viServer == null)
            {
                // Unlike GetNumCamera, a missing connection gives null here with no error event.
                return null;
            }
            ServerInfo sinfo = new ServerInfo();
            // Name and version come from the server metadata, the serial is the registration MAC
            // address, and the time zone comes from viServerInfo rather than from Metadata.
            sinfo.ServerName = this.viServer.Metadata.ServerName;
            sinfo.ServerSerial = this.viServer.Metadata.Cameras.RegistrationInformation.MACAddress;
            sinfo.Version = this.viServer.Metadata.Version;
            sinfo.TimeZone = this.viServerInfo.TimeZoneInfo;

            return sinfo;
        }

        //============================================
        /// <summary>
        /// デバイス情報取得
        /// </summary>
        /// <param name="DeviceIndex">
        /// デバイスリストのインデックス
        /// 0 =< DeviceIndex < GetNumCamera()
        /// </param>
        /// <returns></returns>
        public DeviceInfo GetDeviceInfo(uint DeviceIndex)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                // Unlike GetCameraInfo, the index goes straight into the array GetNumCamera
                // filled, so the caller must call GetNumCamera first and keep the index within
                // 0..count-1.
                return (DeviceInfo)this.Invoke(new Func<uint, DeviceInfo>(GetDeviceInfo), new object[] { DeviceIndex });
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            return this.deviceInfo[DeviceIndex];
        }

        //============================================
        /// <summary>
        /// カメラ情報取得
        /// </summary>
        /// <param name="CameraIndex">
        /// カメラリストのインデックス
        /// 0 =< CameraIndex < GetNumCamera()
        /// </param>
        /// <returns>
        /// カメラ情報。エラー時は null
        /// </returns>
        public CameraInfo GetCameraInfo(uint CameraIndex)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (CameraInfo)this.Invoke(new Func<uint, CameraInfo>(GetCameraInfo), new object[] { CameraIndex });;
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            int errNo = 0;
            CameraInfo cinfo = new CameraInfo();

            // The error event is raised, and the caller only sees null; errNo is not returned.
            if (viServer == null)
            {
                errNo = setEventError(ErrorType.NotOpenedYet, "[GetCameraInfo]", null);
                return null;

            }
            // The range check uses cameraInfo from the last GetNumCamera call, which is null until
            // that call has run.
            if (this.cameraInfo == null || (ulong)CameraIndex >= (ulong)this.cameraInfo.Length)
            {
                // E.g. after GetNumCamera returned 3, index 3 arrives here and raises "index is
                // out of range. (index:3)" before null is returned.
                errNo = setEventError(ErrorType.ParameterError, "index is out of range. (index:" + CameraIndex.ToString() + ")", null);
                return null;
            }



            // CameraInfo is a reference type, so the caller gets the stored object itself; changes
            // made to it show in later calls until GetNumCamera rebuilds the array.
            return this.cameraInfo[CameraIndex];
        }

        //============================================
        /// <summary>
        /// 現在のカメラ番号を取得する
        /// </summary>
        /// <returns>カメラ番号 (カメラIDではない）</returns>
        /// <remarks>
        /// No Command
        /// </remarks>
        public uint GetCurrentID()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                // Invoke re-enters on the control's thread; the result is whatever StartLive or
                // Play last placed in the event target list.
                return (uint)this.Invoke(new Func<uint>(GetCurrentID));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            if (this.EventTargetCameraID.Count > 0)
            {
                // StartLive and Play always leave exactly one ID in the list; when it is empty, as
                // after Close, the result is 0xffffffff.
                return this.EventTargetCameraID[0];
            }
            else
            {
                return 0xffffffff;

            }
        }

        //============================================
        /// <summary>
        /// ダミー。常に0を返す
        /// </summary>
        /// <param name="Timeout"></param>
        /// <returns></returns>
        public int EVAPISelect(uint Timeout)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                // Timeout is ignored, and the result is 0 for every input.
                return (int)this.Invoke(new Func<uint, int>(EVAPISelect), new object[] { Timeout });
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            return 0;
        }

        //============================================
        /// <summary>
        /// マルチストリームカメラの数を返す
        /// </summary>
        /// <returns>
        /// 取得できないので、ダミーだが、０を返し続けるようにした。
        /// </returns>
        public uint GetNumMutliStreamCameras()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                // Always 0, so callers never get a valid index for GetMutliStreamCameraInfo.
                return (uint)this.Invoke(new Func<uint>(GetNumMutliStreamCameras));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            return 0;
        }

        //============================================
        /// <summary>
        /// マルチストリームカメラの情報を返す
        /// </summary>
        /// <param name="index"></param>
        /// <returns>
        /// 取得できないので、ダミーだが、nullを返し続けるようにした。
        /// </returns>
        public MultiStreamCameraInfo GetMutliStreamCameraInfo(uint index)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                // Null for every index.
                return (MultiStreamCameraInfo)this.Invoke(new Func<uint, MultiStreamCameraInfo>(GetMutliStreamCameraInfo), new object[] { index });
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            return null;
        }

        //============================================
        /// <summary>
        /// Cameraが有効かどうか返す
        /// </summary>
        /// <param name="id">
        /// Camera id
        /// </param>
        /// <returns>
        /// 常に0
        /// </returns>
        public int IsCameraEnabled(uint id)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                // Returns 0 for every id; the per-camera enabled flag from the server is in
                // CameraInfo.IsCameraEnabled, filled by GetNumCamera.
                return (int)this.Invoke(new Func<uint, int>(IsCameraEnabled), new object[] { id });
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            return 0;
        }

        //============================================
        /// <summary>
        /// Live表示開始
        /// </summary>
        public int StartLive(uint CameraId)
        {
            int ret;
            if (this.InvokeRequired)
            {
                // Invoke runs StartLive on the control's thread and hands its result back to the
                // calling thread.
                ret = (int)this.Invoke(new Func<uint, int>(StartLive), new object[] { CameraId });
                return ret;
            }
            //--------------------------------------------
            if (this.viServer == null)
            {
                ret = setEventError(ErrorType.NotOpenedYet, "[StartLive]", null);
                return ret;
            }

            // The event target becomes exactly this camera before any stream restarts.
            this.EventTargetCameraID.Clear();
            this.EventTargetCameraID.Add(CameraId);

            // Both live and playback are stopped first, so switching from playback straight to
            // live also goes through here.
            StopLiveStream();
            StopPlaybackStream();

            // The pause-skip and playback-sleep flags are reset, and the state changes to LIVE
            // before the display tasks start.
            this.SkipNewFrameForPause = false;
            this.PlaybackNeedSleep = true;
            myStateChange(MyStateType.LIVE);

            //  v1.1.0
            StopShowImage();

            // Each display task gets its own token source stored in a field, so it can be
            // cancelled later; the lambda reads the field when it runs and uses whichever source
            // is stored at that moment.
            this.ctsShowImageManageTask = new CancellationTokenSource();
            Task.Factory.StartNew(action: () =>
                    {
                        try
                        {
                            // Any exception from the task body is caught and ends the task
                            // quietly, and the continuation that follows does nothing.
                            ShowImageManageTask(this.ctsShowImageManageTask.Token, this.MyHWND);
                        }
                        catch (Exception)
                        {

                        }
                    },
                cancellationToken: this.ctsShowImageManageTask.Token,
                creationOptions: TaskCreationOptions.LongRunning,
                scheduler: TaskScheduler.Default).ContinueWith(
                    continuationAction: t =>
                {
                },
                    cancellationToken: CancellationToken.None,
                    continuationOptions: TaskContinuationOptions.ExecuteSynchronously,
                    scheduler: TaskScheduler.Default);

            // The second long-running task runs ShowImageTask on MyHWND, with the same token,
            // exception and continuation pattern as the task above.
            this.ctsShowImageTask = new CancellationTokenSource();
            Task.Factory.StartNew(action: () =>
                    {
                        try
                        {
                            ShowImageTask(this.ctsShowImageTask.Token, this.MyHWND);
                        }
                        catch (Exception)
                        {

                        }
                    },
                cancellationToken: this.ctsShowImageTask.Token,
                creationOptions: TaskCreationOptions.LongRunning,
                scheduler: TaskScheduler.Default).ContinueWith(
                    continuationAction: t =>
                    {
                    },
                        cancellationToken: CancellationToken.None,
                        continuationOptions: TaskContinuationOptions.ExecuteSynchronously,
                        scheduler: TaskScheduler.Default);

            // The tasks above may already be running, so the buffers are emptied under
            // lockObjFrameBuffersSwitch: each buffered frame handle is freed with DeleteObject and
            // each list is cleared before the new stream starts.
            lock (lockObjFrameBuffersSwitch)
            {
                foreach (var list in FrameBuffers)
                {
                    foreach (var fi in list)
                    {
                        var frame = fi.frame;
                        UA.DeleteObject(fi.frame);
                    }
                    list.Clear();
                }
            }



            // A negative result raises LiveStartError with the camera ID, otherwise the result is
            // 0; the LIVE state and the started tasks stay as they are in both cases.
            if (this.viServer.StartLiveStream(new int[] { (int)CameraId }) < 0)
            {
                ret = setEventError(ErrorType.LiveStartError, "[VIScr.StartLiveStream]", new uint[] { CameraId });
            }
            else
            {
                ret = 0;
            }

            return ret;
        }

        //============================================
        /// <summary>
        /// Live表示停止
        /// </summary>
        public int StopLive()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                // Stopping live is done as a pause through PlayControl with 1 as the second
                // argument, and its result is returned.
                return (int)this.Invoke(new Func<int>(StopLive));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            return PlayControl((int)UserVIAPI.DirectionType.PAUSE, 1);
        }

        /// <summary>
        /// Starts one live stream for the distinct camera IDs of all registered monitors.
        /// </summary>
        public int StartMultiLive()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(StartMultiLive));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            int ret = 0;

            // Without a connection, an error event is raised and nothing is stopped.
            if (this.viServer == null)
            {
                ret = setEventError(ErrorType.NotOpenedYet, "[StartMultiLive]", null);
                return ret;
            }

            // Both streams are stopped first; with no monitors nothing restarts, the state is
            // unchanged, and the result is still 0.
            StopLiveStream();
            StopPlaybackStream();

            if (this.MonitorInfoList.Count > 0)
            {
                // Duplicate camera IDs are dropped in first-seen order, e.g. monitors on cameras
                // 3, 5, 3 request a stream for [3, 5].
                List<int> list = new List<int>();
                for (int i = 0; i < this.MonitorInfoList.Count; i++)
                {
                    int cid = (int)this.MonitorInfoList[i].BaseInfo.CameraID;
                    if (list.Contains(cid) == false)
                        list.Add(cid);
                }
                if (list.Count > 0)
                {
                    // The state changes to LIVE, and ret stays 0 whatever StartLiveStream returns.
                    myStateChange(MyStateType.LIVE);
                    int[] cams = list.ToArray();
                    this.viServer.StartLiveStream(cams);
                }
            }

            return ret;
        }

        /// <summary>
        /// Registers a window as a monitor for a camera, or moves an already registered window to
        /// another camera, and returns the entry's index.
        /// </summary>
        public int AddMonitorInfo(IntPtr WindowHandle, uint CameraID)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<IntPtr, uint, int>(AddMonitorInfo), new object[] { WindowHandle, CameraID });
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            //--------------------------------------------
            for (int i = 0; i < this.MonitorInfoList.Count; i++)
            {
                // An already registered handle only has its CameraID changed; the window procedure
                // is not swapped again, the stream is not touched, and its existing index is
                // returned.
                if (this.MonitorInfoList[i].BaseInfo.WindowHandle == WindowHandle)
                {
                    MonitorInfoInternal mi = this.MonitorInfoList[i];
                    mi.BaseInfo.CameraID = CameraID;
                    this.MonitorInfoList[i] = mi;
                    return i;
                }
            }

            //--------------------------------------------
            bool addflag = true;
            // In LIVE, addflag goes false when another monitor already shows this camera, so the
            // stream is not extended for it.
            if (MyState == MyStateType.LIVE)
            {
                for (int i = 0; i < this.MonitorInfoList.Count; i++)
                {
                    if (this.MonitorInfoList[i].BaseInfo.CameraID == CameraID)
                    {
                        addflag = false;
                    }
                }
            }

            //--------------------------------------------
            MonitorInfoInternal newmonitorinfo = new MonitorInfoInternal();
            newmonitorinfo.BaseInfo.WindowHandle = WindowHandle;
            newmonitorinfo.BaseInfo.CameraID = CameraID;
            // The delegate is kept in the entry, which keeps it reachable for as long as the
            // window calls it.
            newmonitorinfo.NewWndPorc = new UA.WndProcDelegate(RegisteredMonitorWndProc);
            // The previous window procedure is saved so DelMonitorInfo and DelAllMonitorInfo can
            // restore it.
            newmonitorinfo.OriginalWndPorc = UA.SetWindowLong(newmonitorinfo.BaseInfo.WindowHandle, (int)UA.WindowLongType.GWL_WNDPROC, newmonitorinfo.NewWndPorc);
            newmonitorinfo.TitleOperationInfoTable = new Dictionary<int, TitleOperaionInfo>();
            this.MonitorInfoList.Add(newmonitorinfo);

            //--------------------------------------------
            int index = this.MonitorInfoList.Count - 1;
            // Only in LIVE, and only for a camera not yet shown, is the live stream extended; in
            // other states the streams are left alone.
            if (MyState == MyStateType.LIVE)
            {
                if (addflag == true)
                {
                    LiveStreamAddCamera();
                }
                else
                {
                }
            }
            // The current-monitor check runs after the new entry is in the list.
            CurrentMonitorCheck();

            // The new entry is last, e.g. the first monitor added gets index 0.
            return index;
        }

        /// <summary>
        /// Unregisters one monitor window and, in LIVE, shrinks or ends the live stream to match.
        /// </summary>
        public int DelMonitorInfo(IntPtr WindowHandle)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<IntPtr, int>(DelMonitorInfo), new object[] { WindowHandle });
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            //--------------------------------------------
            int ret = 0;
            // The first entry with this handle is the target; an unknown handle raises
            // ParameterError and changes nothing.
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
                return setEventError(ErrorType.ParameterError, "Specified WindowHandle is not registered.", null);
            }


            //--------------------------------------------
            uint cameraid = this.MonitorInfoList[target].BaseInfo.CameraID;
            // The original window procedure is restored before the entry, which holds the saved
            // pointer, is removed.
            UA.SetWindowLong(this.MonitorInfoList[target].BaseInfo.WindowHandle, (int)UA.WindowLongType.GWL_WNDPROC, this.MonitorInfoList[target].OriginalWndPorc);
            this.MonitorInfoList.RemoveAt(target);

            //--------------------------------------------
            if (MyState == MyStateType.LIVE)
            {
                // In LIVE, the camera is dropped from the stream only when no remaining monitor
                // shows it, and removing the last monitor moves the state to NO_OPERATION.
                bool exists = false;
                for (int i = 0; i < this.MonitorInfoList.Count; i++)
                {
                    if (this.MonitorInfoList[i].BaseInfo.CameraID == cameraid)
                    {
                        exists = true;
                        break;
                    }
                }

                if (exists == false)
                {
                    LiveStreamDelCamera();
                }
                if (this.MonitorInfoList.Count < 1)
                {
                    myStateChange(MyStateType.NO_OPERATION);
                }
            }
            // The current-monitor check runs on the shortened list, and then the DirectX resources
            // tied to the removed handle are released.
            CurrentMonitorCheck();
            ReleaseDirectXGraphics(WindowHandle);

            return ret;
        }

        /// <summary>
        /// Restores every registered window's procedure and empties the monitor list.
        /// </summary>
        public int DelAllMonitorInfo()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(DelAllMonitorInfo));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            //--------------------------------------------
            int ret = 0;

            //--------------------------------------------
            if (MyState == MyStateType.LIVE)
            {
                // In LIVE, the live stream is stopped before the windows are restored; playback is
                // not stopped here.
                StopLiveStream();
            }
            //--------------------------------------------
            for (int i = 0; i < this.MonitorInfoList.Count; i++)
            {
                UA.SetWindowLong(this.MonitorInfoList[i].BaseInfo.WindowHandle, (int)UA.WindowLongType.GWL_WNDPROC, this.MonitorInfoList[i].OriginalWndPorc);
            }
            //--------------------------------------------
            if (MyState == MyStateType.LIVE)
            {
                // Clearing the state first and the list after leaves no registered monitor and no
                // live operation.
                myStateChange(MyStateType.NO_OPERATION);
            }
            this.MonitorInfoList.Clear();

            return ret;
        }

        /// <summary>
        /// Marks the monitor with this handle as current and every other one as not current.
        /// </summary>
        public int SetCurrentMonitor(IntPtr WindowHandle)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<IntPtr, int>(SetCurrentMonitor), new object[] { WindowHandle });
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            int ret = 0;
            // An unknown handle raises ParameterError and leaves all Current flags unchanged.
            int target = -1;
            for (int i = 0; i < this.MonitorInfoList.Count; i++)
            {
                if (this.MonitorInfoList[i].BaseInfo.WindowHandle == WindowHandle)
                {
                    target = i;
                    break;
                }
            }

            if (target < 0)
            {
                return setEventError(ErrorType.ParameterError, "Specified WindowHandle is not registered.", null);
            }

            // AddMonitorInfo keeps handles unique, so one entry ends up flagged Current.
            for (int i = 0; i < this.MonitorInfoList.Count; i++)
            {
                MonitorInfoInternal mi = this.MonitorInfoList[i];
                if (mi.BaseInfo.WindowHandle == WindowHandle)
                {
                    mi.BaseInfo.Current = true;
                }
                else
                {
                    mi.BaseInfo.Current = false;
                }
                this.MonitorInfoList[i] = mi;
            }
            CurrentMonitorCheck();

            return ret;
        }

        /// <summary>
        /// Returns a copy of the monitor's base info by index.
        /// </summary>
        public MonitorInfo GetMonitorInfo(int Index)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (MonitorInfo)this.Invoke(new Func<int, MonitorInfo>(GetMonitorInfo), new object[] { Index });
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            MonitorInfo monitorInfo = new MonitorInfo();

            // An index outside 0..Count-1, e.g. 2 or -1 with two monitors, raises ParameterError
            // and returns a default MonitorInfo rather than null.
            if (0 <= Index && Index < this.MonitorInfoList.Count)
            {
                monitorInfo = this.MonitorInfoList[Index].BaseInfo;
            }
            else
            {
                setEventError(ErrorType.ParameterError, "index is out of range. (index:" + Index.ToString() + ")", null);
            }
            return monitorInfo;
        }

        public int GetMonitorInfoNum()
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(GetMonitorInfoNum));
            }
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            //--------------------------------------------
            return this.MonitorInfoList.Count;
        }

        /// <summary>
        /// Starts playback of one camera from a given time, or from just before now when start is
        /// null or empty; the search itself is handed to PlaySub.
        /// </summary>
        public int Play(uint CameraID, string start)
        {
            //  スレッド間呼び出し対応 v1.4.#.* ========
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Func<uint, string, int>(Play), new object[] { CameraID, start });
            }
            //  Main threadに呼び出される

            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            int ret = 0;
            // Without a connection, an error event is raised and the current streams keep running.
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[Play]", null);
            }

            //--------------------------------------------
            this.EventTargetCameraID.Clear();
            // The event target becomes exactly this camera, as in StartLive.
            this.EventTargetCameraID.Add(CameraID);

            StopLiveStream();
            StopPlaybackStream();

            // Playback always starts forward at speed 1, with frame control off.
            this.Direction = (int)DirectionType.FORWARD;
            this.Speed = 1;
            this.SkipNewFrameForPause = false;
            this.PlaybackNeedSleep = true;
            this.PlaybackFrameControled = false;

            //v1.1.0
            bool isGoToLast = false;
            if (String.IsNullOrEmpty(start))
                isGoToLast = true;

            DateTime PlayStartDT;
            DateTime searchStartDT;
            DateTime searchEndDT;
            // Go-to-last starts GoToLastGoBackInterval seconds before now in UTC and searches the
            // last five minutes, e.g. with 30 at 12:00:00 it plays from 11:59:30 and searches
            // 11:55:00 to 12:00:00.
            if (isGoToLast)
            {
                //  直近時刻へ移動の場合
                //------------
                PlayStartDT = DateTime.UtcNow.AddSeconds(-this.GoToLastGoBackInterval);
                searchEndDT = DateTime.UtcNow;
                searchStartDT = searchEndDT.AddMinutes(-5);
            }
            else
            {
                //  過去時刻へ移動の場合
                //------------
                PlayStartDT = String2DateTimeUTC(start);
                // For a past time the text is parsed as UTC, and the search window runs from that
                // time for GetSearchInterval(0, 1, false) seconds.
                searchStartDT = PlayStartDT;
                searchEndDT = searchStartDT.AddSeconds(GetSearchInterval(0, this.Speed, false));
                //------------
            }

            // The state changes to PLAY_SEARCHING before the search parameters are filled in.
            myStateChange(MyStateType.PLAY_SEARCHING);

            // The search parameters are filled from the camera ID and the window chosen above,
            // with type 260 and syncmode 0.
            this.MetaDataSearchInfo.cameraID = (int)CameraID;
            this.MetaDataSearchInfo.startTime = searchStartDT;
            this.MetaDataSearchInfo.endTime = searchEndDT;
            this.MetaDataSearchInfo.type = 260;
            this.MetaDataSearchInfo.syncmode = 0;
            // The multi-sync pause flag is cleared for the new playback.
            this.CalledMultiSyncPause = false;

            //  v1.1.0
            // 1. Clear Image after pressing start to wait for starting search
            ClearImage();

            //  スレッド間呼び出し対応 v1.4.#.* ========
            // Posibly Fireing CameraConnected
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // After a 10 ms sleep, BeginInvoke posts PlaySub back to the control's thread,
                    // so Play returns 0 before the search starts, and any exception while posting
                    // is swallowed.
                    System.Threading.Thread.Sleep(10);
                    BeginInvoke(new Action<uint, DateTime, DateTime, DateTime, bool>(PlaySub), (object)CameraID, (object)PlayStartDT, (object)searchStartDT, (object)searchEndDT, (object)isGoToLast);
                }
                catch (Exception)
                {
                }
            });
            //  ここまで スレッド間呼び出し対応 v1.4.#.* ========

            return ret;
        }
    }
}
