/*
 * Provides the public entry points of a WinForms control for searching recorded video, downloading
 * a clip to an .avi file, driving pan/tilt/zoom, iris and focus, and managing camera presets
 * through the viServer connection. Most public methods first re-run themselves on the UI thread
 * via Invoke, return an error code from setEventError when viServer is null, and otherwise
 * validate input before calling the server. Search and Download record the target cameras in
 * EventTargetCameraID and report progress through myStateChange. Download then starts
 * TimerDownloadCheck, which polls until the server stops downloading, removes the .inx sidecar
 * file and raises DOWNLOAD_COMPLETE. PTZ moves share m_currentPTZOperation and m_currentPTZCamera,
 * so each new move first stops the previous one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using Videoinsight.LIB;
using DirPTZ = CALRIVEX.Lib.VIApi.UserVIAPI.PTZControl;

namespace CALRIVEX.Lib.VIApi
{
    public partial class UserVIAPI : UserControl
    {
        #region method

        /// <summary>
        /// Searches recording metadata for the given cameras and time range into MetaDataList and
        /// MetaDataList_NoEndCut. A mode of 0 runs the search synchronously and returns its error
        /// code; any other mode runs it on a background task and returns NoError straight away.
        /// </summary>
        public Int32 Search(UInt32[] CameraID, string start, string end, UInt32 type, Int32 mode)
        {
            // Invoke blocks the calling thread until the UI-thread call returns, so the caller
            // still receives the real result code.
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32[], string, string, UInt32, Int32, Int32> (Search), CameraID, start, end, type, mode);

            Int32 ret = (int)ErrorType.NoError;
            if(viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[Search]", null);
            }

            if (CameraID == null)
            {
                ret = setEventError(ErrorType.ParameterError, "camera index is null.", null);
                return ret;
            }

            if (CameraID.Length == 0)
            {
                ret = setEventError(ErrorType.ParameterError, "camera index is empty.", null);
                return ret;
            }

            if (string.IsNullOrEmpty(start))
            {
                ret = setEventError(ErrorType.ParameterError, "start time is empty.", null);
                return ret;
            }

            if (string.IsNullOrEmpty(end))
            {
                ret = setEventError(ErrorType.ParameterError, "end time is empty", null);
                return ret;
            }

            // The previous target list is replaced, not merged, so events raised from now on refer
            // to exactly these cameras.
            EventTargetCameraID.Clear();
            for (int i = 0; i < CameraID.Length; i++)
            {
                EventTargetCameraID.Add(CameraID[i]);
            }

            DateTime StartDT = new DateTime();
            DateTime EndDT = new DateTime();
            // An unparsable start or end string is reported as an Exception error together with
            // the camera list, and nothing is searched.
            try
            {
                StartDT = String2DateTimeUTC(start);
                EndDT = String2DateTimeUTC(end);
            }
            catch (Exception ex)
            {
                ret = setEventError(ErrorType.Exception, ex.ToString(), CameraID);
                return ret;
            }

            // Equal start and end times stand for "everything": the range becomes OldestDate up to
            // the current UTC time.
            if (StartDT == EndDT)
            {
                StartDT = this.OldestDate;
                EndDT = DateTime.UtcNow;
            }

            // Only the first camera is stored in MetaDataSearchInfo, although the full CameraID
            // array is passed to searchForSearch.
            MetaDataSearchInfo.cameraID = (int)CameraID[0];
            MetaDataSearchInfo.startTime = StartDT;
            MetaDataSearchInfo.endTime = EndDT;
            MetaDataSearchInfo.type = type;
            MetaDataSearchInfo.syncmode = mode;

            // The state changes before the branch, so listeners see SEARCH_SEARCHING in both
            // modes.
            myStateChange(MyStateType.SEARCH_SEARCHING);
            if (mode == 0)
            {
                Int32 sret = searchForSearch(CameraID, StartDT, EndDT, MetaDataList, MetaDataList_NoEndCut);

                if (sret < (int)ErrorType.NoError)
                {
                    ret = sret;
                    setEventError((ErrorType)ret, "[" + IPAddr.ToString() + ":" + Port.ToString() + "]", null);
                }
                myStateChange(MyStateType.SEARCH_COMPLETE);
                myStateChange(MyStateType.NO_OPERATION);
            }
            else
            {
                // The scheduler is captured here, while the method is still on the UI thread, so
                // that the continuation below runs back on that thread.
                var ui = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();
                // Any ret assigned inside this task happens after Search has already returned, so
                // in asynchronous mode failures reach the caller only through setEventError.
                // Exceptions from the search are discarded, so the task always completes normally.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    try
                    {
                        Int32 sret = searchForSearch(CameraID, StartDT, EndDT, MetaDataList, MetaDataList_NoEndCut);

                        if (sret < (int)ErrorType.NoError)
                        {
                            ret = sret;
                            setEventError((ErrorType)ret, "[" + IPAddr.ToString() + ":" + Port.ToString() + "]", null);
                        }
                    }
                    catch (Exception)
                    {
                    }
                })
                .ContinueWith(t =>
                {
                    // ContinueWith is given no condition, so these two state changes run once the
                    // background search finishes, whatever its outcome.
                    myStateChange(MyStateType.SEARCH_COMPLETE);
                    myStateChange(MyStateType.NO_OPERATION);
                },
                System.Threading.CancellationToken.None,
                System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                ui);
            }

            return ret;

        }

        /// <summary>
        /// Cancels a search only while the state is SEARCH_SEARCHING. In any other state it does
        /// nothing and still returns NoError.
        /// </summary>
        public Int32 CancelSearch()
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<int> (CancelSearch));

            Int32 ret = (Int32)ErrorType.NoError;
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[CancelSearch]", null);
            }

            if (MyState == MyStateType.SEARCH_SEARCHING)
            {
                if (viServer != null)
                    viServer.CancelGetVideoFilesMetadata();

                myStateChange(MyStateType.NO_OPERATION);
            }
            return ret;
        }

        /// <summary>
        /// Downloads one camera's footage for the given range into fileName, forcing an .avi
        /// extension. The clip span comes from a fresh metadata search. Completion is detected
        /// later by TimerEventDownloadCheck, so a 0 return means the download started, not that it
        /// finished.
        /// </summary>
        public Int32 Download(UInt32 CameraID, string start, string end, UInt32 flag, string fileName, Int32 audio = 0)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, string, string, UInt32, string, Int32, Int32> (Download), CameraID, start, end, flag, fileName, audio);

            Int32 ret = (Int32)ErrorType.NoError;
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[Download]", null);
            }

            // The target camera is set before validation, so the parameter errors below belong to
            // this camera's request.
            EventTargetCameraID.Clear();
            EventTargetCameraID.Add(CameraID);

            if (string.IsNullOrEmpty(start))
            {
                ret = setEventError(ErrorType.ParameterError, "start time is empty.", null);
                return ret;
            }

            if (string.IsNullOrEmpty(end))
            {
                ret = setEventError(ErrorType.ParameterError, "end time is empty.", null);
                return ret;
            }

            if (string.IsNullOrEmpty(fileName))
            {
                ret = setEventError(ErrorType.ParameterError, "fileName is empty.", null);
                return ret;
            }

            // This one-element array exists only so the parse-error event can carry the camera ID.
            UInt32[] CameraIDs = { CameraID };
            DateTime StartDT = new DateTime();
            DateTime EndDT = new DateTime();
            try
            {
                StartDT = String2DateTimeUTC(start);
                EndDT = String2DateTimeUTC(end);
            }
            catch (Exception ex)
            {
                ret = setEventError(ErrorType.Exception, ex.ToString(), CameraIDs);
                return ret;
            }

            // A bare name such as "clip.avi" has an empty directory part. Directory.Exists("") is
            // false, so fileName must include an existing folder.
            bool exist = Directory.Exists(Path.GetDirectoryName(fileName));
            if (exist == false)
            {
                ret = setEventError(ErrorType.DirectoryNotExist, fileName, null);
                return ret;
            }

            // The delete uses the name as passed, before the extension is forced to .avi below.
            bool fileExist = File.Exists(fileName);
            if (fileExist == true)
            {
                File.Delete(fileName);
            }

            // The comparison is case-sensitive, so "clip.AVI" is rewritten to "clip.avi".
            String ext = Path.GetExtension(fileName);
            if (ext != ".avi")
            {
                fileName = Path.ChangeExtension(fileName, ".avi");
            }

            myStateChange(MyStateType.DOWNLOAD_SEARCHING);
            // The metadata search runs synchronously on the UI thread and fills MetaDataList.
            // GetDownloadSpan then reads that list.
            search((int)CameraID, StartDT, EndDT, MetaDataList);

            // GetDownloadSpan may adjust StartDT and EndDT by ref, using the metadata and flag.
            // False means there is nothing to download: an empty file is created at the target
            // path, a NoDownload status is raised, and the call returns 0.
            if (GetDownloadSpan(MetaDataList, ref StartDT, ref EndDT, flag) == false)
            {
                try
                {
                    FileStream watch = File.Create(fileName);
                    if (watch != null)
                        watch.Close();

                    DownloadStatus.statusValue status = DownloadStatus.statusValue.NoDownload;
                    setEventDownloadStatus(status, 0);
                    return 0;
                }
                catch (Exception ex)
                {
                    ret = setEventError(ErrorType.Exception, ex.ToString(), null);
                    return ret;
                }
            }

            // downloadInfo keeps the final path so the timer handler can find the .inx sidecar
            // when the download ends.
            downloadInfo.camera = (int)CameraID;
            downloadInfo.start = StartDT;
            downloadInfo.end = EndDT;
            downloadInfo.filepath = fileName;

            myStateChange(MyStateType.DOWNLOAD_DOWNLOADING);
            ret = download((int)CameraID, StartDT, EndDT, fileName);
            // A non-zero result from download means nothing started, so the state goes back to
            // NO_OPERATION and the timer is never started.
            if (ret != 0)
            {
                myStateChange(MyStateType.NO_OPERATION);
                return ret;
            }
            // The timer is started only after a successful start, because its handler treats a
            // non-downloading server as finished.
            TimerDownloadCheck.Start();

            return ret;
        }

        /// <summary>
        /// Cancels the download on the server and sets DOWNLOAD_COMPLETE, whatever the current
        /// state. The timer handler raises DOWNLOAD_COMPLETE only while MyState is
        /// DOWNLOAD_DOWNLOADING.
        /// </summary>
        public Int32 CancelDownload()
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<int> (CancelDownload));

            Int32 ret = (Int32)ErrorType.NoError;
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[CancelDownload]", null);
            }

            viServer.CancelDownload();
            myStateChange(MyStateType.DOWNLOAD_COMPLETE);

            return ret;
        }

        /// <summary>
        /// Starts a zoom at a fixed speed of 50. Zoom has no stop case: StopCurrentPtzOperation,
        /// reached through the PanTilt, Iris or Focus stop values, ends whichever operation is
        /// current, including a zoom. An unknown dir returns -1 and sends nothing. With viServer
        /// null, StartPtzOperation does nothing and this still returns NoError.
        /// </summary>
        public Int32 Zoom(UInt32 CameraID, Int32 dir)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, Int32, Int32> (Zoom), CameraID, dir);

            Int32 ret = (Int32)ErrorType.NoError;
            switch (dir)
            {
                case (int)DirPTZ.ZoomIn:
                    StartPtzOperation((int)CameraID, "cmdZoomIn", 50);
                    break;

                case (int)DirPTZ.ZoomOut:
                    StartPtzOperation((int)CameraID, "cmdZoomOut", 50); ;
                    break;

                default:
                    ret = -1;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Maps a direction value to a pan/tilt command, passing speed through unchanged.
        /// PanTiltStop sends the stop for the current command to the CameraID given here.
        /// </summary>
        public Int32 PanTilt(UInt32 CameraID, Int32 dir, Int32 speed)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, Int32, Int32, Int32> (PanTilt), CameraID, dir, speed);

            Int32 ret = (Int32)ErrorType.NoError;
            switch (dir)
            {
                case (int)DirPTZ.PanLeft:
                    StartPtzOperation((int)CameraID, "cmdPanLeft", speed);
                    break;

                case (int)DirPTZ.PanRight:
                    StartPtzOperation((int)CameraID, "cmdPanRight", speed);
                    break;

                case (int)DirPTZ.TiltUp:
                    StartPtzOperation((int)CameraID, "cmdTiltUp", speed);
                    break;

                case (int)DirPTZ.TiltDown:
                    StartPtzOperation((int)CameraID, "cmdTiltDown", speed);
                    break;

                case (int)DirPTZ.LeftUp:
                    StartPtzOperation((int)CameraID, "cmdLeftUp", speed);
                    break;

                case (int)DirPTZ.DownLeft:
                    StartPtzOperation((int)CameraID, "cmdDownLeft", speed);
                    break;

                case (int)DirPTZ.RightUp:
                    StartPtzOperation((int)CameraID, "cmdRightUp", speed);
                    break;

                case (int)DirPTZ.DownRight:
                    StartPtzOperation((int)CameraID, "cmdDownRight", speed);
                    break;

                case (int)DirPTZ.PanTiltStop:
                    StopCurrentPtzOperation((int)CameraID);
                    break;
                default:
                    ret = -1;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Iris open and close are sent as the shutter commands at speed 50. IrisStop ends whatever
        /// PTZ operation is current.
        /// </summary>
        public Int32 Iris(UInt32 CameraID, Int32 dir)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, Int32, Int32> (Iris), CameraID, dir);

            Int32 ret = (Int32)ErrorType.NoError;
            switch (dir)
            {
                case (int)DirPTZ.IrisOpen:
                    StartPtzOperation((int)CameraID, "cmdShutterOpen", 50);
                    break;

                case (int)DirPTZ.IrisClose:
                    StartPtzOperation((int)CameraID, "cmdShutterClose", 50);
                    break;

                case (int)DirPTZ.IrisStop:
                    StopCurrentPtzOperation((int)CameraID);
                    break;

                default:
                    ret = -1;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Focus near and far run at speed 50. FocusStop, like the other stop values, ends whatever
        /// operation is current.
        /// </summary>
        public Int32 Focus(UInt32 CameraID, Int32 dir)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, Int32, Int32> (Focus), CameraID, dir);

            Int32 ret = (Int32)ErrorType.NoError;
            switch (dir)
            {
                case (int)DirPTZ.FocusNear:
                    StartPtzOperation((int)CameraID, "cmdFocusNear", 50);
                    break;

                case (int)DirPTZ.FocusFar:
                    StartPtzOperation((int)CameraID, "cmdFocusFar", 50);
                    break;

                case (int)DirPTZ.FocusStop:
                    StopCurrentPtzOperation((int)CameraID);
                    break;

                default:
                    ret = -1;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Moves the camera to a stored preset via RecallPreset. The unsigned IDs are cast to int
        /// for the server call.
        /// </summary>
        public Int32 PresetSet(UInt32 CameraID, UInt32 presetNo, string presetName)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, UInt32, string, Int32> (PresetSet), CameraID, presetNo, presetName);

            Int32 ret = (Int32)ErrorType.NoError;
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[PresetSet]", null);
            }
            viServer.RecallPreset((int)CameraID, (int)presetNo, presetName);
            return ret;
        }

        /// <summary>
        /// Stores the camera's current position as the given preset number and name.
        /// </summary>
        public Int32 PresetReg(UInt32 CameraID, UInt32 presetNo, string presetName)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, UInt32, string, Int32> (PresetReg), CameraID, presetNo, presetName);

            Int32 ret = (Int32)ErrorType.NoError;
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[PresetReg]", null);
            }
            viServer.SetPreset((int)CameraID, (int)presetNo, presetName);
            return ret;
        }

        /// <summary>
        /// Removes the given preset from the camera on the server.
        /// </summary>
        public Int32 PresetDel(UInt32 CameraID, UInt32 presetNo, string presetName)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, UInt32, string, Int32> (PresetDel), CameraID, presetNo, presetName);

            Int32 ret = (Int32)ErrorType.NoError;
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[PresetDel]", null);
            }
            viServer.DeletePreset((int)CameraID, (int)presetNo, presetName);
            return ret;
        }

        /// <summary>
        /// Returns one of three results: an empty list when the connection is not open, null when
        /// the server returns no preset list, and otherwise a list of PresetInfo objects built from
        /// the server's IPCPreset entries.
        /// </summary>
        public ArrayList PresetGet(UInt32 CameraID)
        {
            if (InvokeRequired)
                return (ArrayList)Invoke(new Func<UInt32, ArrayList> (PresetGet), CameraID);

            ArrayList ret = new ArrayList();
            ret.Clear();
            if (viServer == null)
            {
                setEventError(ErrorType.NotOpenedYet, "[PresetGet]", null);
                return ret;
            }
            ret = viServer.GetPTZPresets((int)CameraID);

            ArrayList retArray = null;
            if (ret != null)
            {
                retArray = new ArrayList();
                PresetInfo presetInfo = null;
                foreach (IPCPreset item in ret)
                {
                    presetInfo = new PresetInfo(item);
                    retArray.Add(presetInfo);
                }
            }
            return retArray;
        }

        public Int32 PresetReg(UInt32 CameraID, UInt32 presetNo)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, UInt32, Int32> (PresetReg), CameraID, presetNo);

            Int32 ret = 0;

            return ret;
        }

        public Int32 GetNumAudios(UInt32 DeviceIndex)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, Int32> (GetNumAudios), DeviceIndex);

            Int32 ret = 0;

            return ret;
        }

        public AudioInfo GetAudioInfo(UInt32 DeviceIndex, UInt32 AudioIndex)
        {
            if (InvokeRequired)
                return (AudioInfo)Invoke(new Func<UInt32, UInt32, AudioInfo> (GetAudioInfo), DeviceIndex, AudioIndex);

            AudioInfo ret = null;

            return ret;
        }

        public Int32 MultiAudioRcvEnable(IntPtr WindowHandle)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<IntPtr, Int32> (MultiAudioRcvEnable), WindowHandle);

            Int32 ret = 0;

            return ret;
        }

        public Int32 IsDownloadVideoAudio(UInt32 CameraIndex, string start, string end, UInt32 flag)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, string, string, UInt32, Int32> (IsDownloadVideoAudio), CameraIndex, start, end, flag);

            Int32 ret = 0;

            return ret;
        }

        public Int32 SearchVideoAudioList(UInt32 CameraIndex, string start, string end, UInt32 flag, ref List<DataInfo> vList, ref List<DataInfo> aList)
        {
            if (InvokeRequired)
                return (int)Invoke(new DelegateSearchVideoAudioList(SearchVideoAudioList), CameraIndex, start, end, flag, vList, aList);

            Int32 ret = 0;

            return ret;
        }

        public Int32 IntersectVideoAudioList(List<DataInfo> list1, List<DataInfo> list2, ref List<DataInfo> listnew)
        {
            if (InvokeRequired)
                return (int)Invoke(new DelegateIntersectVideoAudioList(IntersectVideoAudioList), list1, list2, listnew);

            Int32 ret = 0;

            return ret;
        }

        /// <summary>
        /// Camera IDs and indexes are the same number. With the default unchecked cast, an ID above
        /// Int32.MaxValue wraps, so 4294967295 becomes -1.
        /// </summary>
        public Int32 CameraID2Index(UInt32 CameraID)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, Int32> (CameraID2Index), CameraID);

            return (Int32)CameraID;
        }

        /// <summary>
        /// This is the inverse identity mapping: a negative index wraps, so -1 becomes 4294967295.
        /// </summary>
        public UInt32 Index2CameraID(Int32 CameraIndex)
        {
            if (InvokeRequired)
                return (UInt32)Invoke(new Func<int, uint> (Index2CameraID), CameraIndex);

            return (UInt32)CameraIndex;
        }

        /// <summary>
        /// Returns one flag per minute of the given day, showing whether video exists then. Unlike
        /// the other public methods, it is not marshalled onto the UI thread.
        /// </summary>
        public bool[] SearchPerMinute(int cam, string datetimestring)
        {
            try
            {
                // The string is parsed with the current culture. The server key is built as
                // month.day.year without zero padding, so month 3, day 5 gives "3.5." followed by
                // the year.
                DateTime dt = DateTime.Parse(datetimestring);
                string datestr = dt.Month.ToString() + "." + dt.Day.ToString() + "." + dt.Year.ToString();
                VISvr.VideoPerMinute vpm = viServer.GetDateTimeTracker(cam, datestr);
                bool[] retVPM = null;
                if (vpm != null)
                {
                    // 1440 is 24 × 60, so index i covers the minute that starts i minutes after
                    // midnight; index 90, for example, is 01:30.
                    retVPM = new bool[1440];
                    // If DoesVideoExist throws partway through, the loop stops there, and the
                    // remaining entries stay false but the array is still returned.
                    try
                    {
                        for (int i = 0; i < 1440; i++)
                        {
                            retVPM[i] = vpm.DoesVideoExist(i);
                        }
                    }
                    catch (Exception err)
                    {
                        string ss = err.ToString();
                    }
                }
                else
                {
                    // An empty array means the server returned no tracker, which the caller can
                    // tell apart from null.
                    retVPM = new bool[0];
                }
                return retVPM;
            }
            catch (Exception err)
            {
                string ss = err.ToString();
                // Null is returned when the date cannot be parsed or the tracker lookup throws,
                // including when viServer is null.
                return null;
            }
        }


        #endregion


        #region PTZ

        /// <summary>
        /// This is the camera of the last started PTZ operation, so the next start can stop it on
        /// the right camera.
        /// </summary>
        private int m_currentPTZCamera;

        /// <summary>
        /// Allows only one PTZ operation at a time. The previous operation is stopped first, on its
        /// own camera, and then the new command and camera are recorded before the command is sent.
        /// </summary>
        public void StartPtzOperation(int camid, string cmd, int speed)
        {
            if (viServer != null)
            {
                this.StopCurrentPtzOperation(this.m_currentPTZCamera);
                this.m_currentPTZOperation = cmd;
                this.m_currentPTZCamera = camid;
                viServer.StartPTZOperation(camid, this.m_currentPTZOperation, speed);
            }
        }

        /// <summary>
        /// Sends the current command with "Stop" appended at speed 0, so "cmdPanLeft" becomes
        /// "cmdPanLeftStop". The command is then cleared, so a second stop sends nothing.
        /// </summary>
        public void StopCurrentPtzOperation(int camid)
        {
            if (viServer != null)
            {
                if (this.m_currentPTZOperation != ""){
                    viServer.StartPTZOperation(camid, this.m_currentPTZOperation + "Stop", 0);
                    this.m_currentPTZOperation = "";
                }
            }
        }

        #endregion

        #region Timer Handle

        /// <summary>
        /// The handler is attached only here, so this must run before a download starts for
        /// completion to be detected.
        /// </summary>
        private void TimerSetup()
        {
            TimerDownloadCheck.Elapsed += new ElapsedEventHandler(TimerEventDownloadCheck);
            TimerDownloadCheck.Interval = 500;
            // With the control as SynchronizingObject, Elapsed is marshalled onto the UI thread,
            // so the handler can touch state without locking.
            TimerDownloadCheck.SynchronizingObject = this;
        }

        /// <summary>
        /// The timer is stopped on entry and restarted only while the server is still downloading,
        /// so ticks never overlap, and polling ends on the first tick after the download finishes.
        /// </summary>
        private void TimerEventDownloadCheck(object obj, EventArgs ea)
        {
            TimerDownloadCheck.Stop();

            if (viServer != null)
            {
                if (viServer.IsDownloading)
                {
                    TimerDownloadCheck.Start();
                }
                else
                {
                    try
                    {
                        if (File.Exists(downloadInfo.filepath))
                        {
                            string fneidx = string.Empty;
                            // Builds the sidecar path by swapping the extension: "C:\v\clip.avi"
                            // becomes "C:\v\clip.inx".
                            fneidx += Path.GetDirectoryName(downloadInfo.filepath) + Path.DirectorySeparatorChar;
                            fneidx += Path.GetFileNameWithoutExtension(downloadInfo.filepath);
                            fneidx += ".inx";

                            // The delete is tried up to three times, with a 100 ms sleep after
                            // each failure, and the loop stops once the file is gone. The sleeps
                            // block the UI thread.
                            int tryidx = 0;
                            while (tryidx < 3)
                            {
                                try
                                {
                                    if (File.Exists(fneidx))
                                    {
                                        File.Delete(fneidx);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }

                                tryidx++;
                            }
                        }
                    }
                    catch
                    {
                    }

                    // DOWNLOAD_COMPLETE is raised only if the state is still DOWNLOAD_DOWNLOADING.
                    if (MyState == MyStateType.DOWNLOAD_DOWNLOADING)
                    {
                        myStateChange(MyStateType.DOWNLOAD_COMPLETE);
                    }

                }
            }
        }

        #endregion
    }
}
