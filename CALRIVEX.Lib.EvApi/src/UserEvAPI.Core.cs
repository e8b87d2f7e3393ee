/*
 * Hosts an evAPI session in a WinForms control. Settings live in private fields behind accessors
 * that run on the control's thread, evHandle is the session every entry point checks, and myState
 * decides what each EvapiCallback report leads to. A search points searchTarget at a list, and the
 * callback appends each reported span to it. On SearchComplete the spans are filtered to the
 * requested range and merged, then either written to SearchResult or, for a download, narrowed
 * into an export to DownloadFileName. Thread-pool timers pump EVAPI_Select, play received audio,
 * draw frames and lower the frame rate, while a Forms timer probes the connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CALRIVEX.Lib.VIApi;
using ErrorType = CALRIVEX.Lib.VIApi.UserVIAPI.ErrorType;
using CALRIVEX.Lib.ControlTool;

namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// Core of the control: connection settings, state, events, the evAPI report callback and the
    /// search pipeline that Search and Download start. Results of a search arrive through the
    /// callback, inside the EVAPI call in blocking mode, or from EVAPI_Select in non-blocking mode.
    /// </summary>
    public partial class UserEvAPI : UserControl
    {
        public const int CONNECTIONCHECK_TIMERINTERVAL = 5000;
        private const int GWL_WNDPROC = -4;
        /// <summary>Seconds added before and after every search so that spans near a DST change are found.</summary>
        private const int SearchAdditionalTimeForDST = 3600;
        private const string YYYYMMDDHHMMSS = "yyyy/MM/dd HH:mm:ss";
        private const string YYYYMMDDHHMMSSFFF = "yyyy/MM/dd HH:mm:ss:fff";
        /// <summary>
        /// Milliseconds between frame draws after TimerEventAutoLowRateMode fires; this stays in
        /// force until StartMultiLive sets the interval again.
        /// </summary>
        private const int LowRateInterval = 1000;

        // Event bits of a recorded span (EVAPI_SearchPayload.events), the same bits as the search type.
        private const uint SearchTypeSCH = 0x0004;
        private const uint SearchTypeVMD = 0x0100;

        private delegate int EVAPISelectDelegate(UInt32 Timeout);

        /// <summary>
        /// Kept in myState and changed only through myStateChange; SEARCH_SEARCHING and
        /// DOWNLOAD_SEARCHING decide whether a SearchComplete report finishes a search or starts an
        /// export.
        /// </summary>
        private enum StateType
        {
            NO_OPERATION,
            LIVE,
            SEARCH_SEARCHING,
            SEARCH_COMPLETE,
            DOWNLOAD_SEARCHING,
            DOWNLOAD_DOWNLOADING,
            DOWNLOAD_COMPLETE,
        }

        private struct MonitorInfoInternal
        {
            public UserVIAPI.MonitorInfo BaseInfo;
            public IntPtr OriginalWndPorc;
        }

        /// <summary>One recorded span, times in UTC. A struct, so equal spans compare equal.</summary>
        private struct MetaData
        {
            /// <summary>
            /// ID of a camera or, for a span of an audio input, of that input; GetAudioCamera tells
            /// which.
            /// </summary>
            public UInt32 CameraID;
            public DateTime StartTime;
            public DateTime EndTime;
            public UInt32 Events;
            /// <summary>
            /// Set only by ConcentrationSearchResult, when an audio span of the same camera
            /// overlaps this span.
            /// </summary>
            public bool Audio;
        }

        private struct SearchInfo
        {
            public UInt32 cameraID;
            public DateTime startTime;
            public DateTime endTime;
            public UInt32 type;
            /// <summary>
            /// When nonzero, the SearchComplete report finishes a search in SEARCH_SEARCHING
            /// itself; when 0, that report only clears searchTarget.
            /// </summary>
            public int syncmode;
        }

        //
        // Connection and state
        //
        private IntPtr evHandle = IntPtr.Zero;
        /// <summary>
        /// Created once in the constructor and held for the control's life. A delegate handed to
        /// native code as a function pointer must stay reachable for as long as the native side may
        /// call it.
        /// </summary>
        private EVAPI_CallbackDelegate callback_delegate;
        /// <summary>
        /// Set by the Login report: true when its value is nonzero.
        /// </summary>
        private bool loginFlag = false;
        private bool WaitingLicensePacket = false;
        /// <summary>
        /// Incremented by each DummySearch.
        /// </summary>
        private int CancelSearchID = 0;
        private StateType myState = StateType.NO_OPERATION;
        /// <summary>
        /// The cameras whose audio inputs GetAudioCamera matches; the first is the default camera
        /// for audio reception.
        /// </summary>
        private List<UInt32> EventTargetCameraID = new List<UInt32>();
        private List<MonitorInfoInternal> MonitorInfoList = new List<MonitorInfoInternal>();
        private MyBase64str b64conv = new MyBase64str("utf-8");

        //
        // Search and download
        //
        private SearchInfo metaSearch;
        private List<MetaData> metaDataList = new List<MetaData>();
        /// <summary>
        /// Alias of the list the running search fills. It is null whenever no search should
        /// collect, so spans reported then are dropped.
        /// </summary>
        private List<MetaData> searchTarget = null;
        private bool DownloadAudio = false;
        private string DownloadFileName = string.Empty;

        //
        // Received data kept between callbacks and frames
        //
        private List<byte[]> StoredPayload = new List<byte[]>();
        private List<byte[]> StoredAudioPayload = new List<byte[]>();
        /// <summary>
        /// One unmanaged DIB buffer shared by every DrawFrame call; it only grows, to the largest
        /// frame size asked for.
        /// </summary>
        private IntPtr BitmapBuffer = IntPtr.Zero;
        private uint BitmapBufferSize = 0;
        private AudioOutput AudioOut = null;

        //
        // Timers: connection check (UI), select pump, frame drawing, low-rate switch, click
        //
        private System.Windows.Forms.Timer TimerServerConnectionCheck = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer TimerSingleClick = new System.Windows.Forms.Timer();
        /// <summary>
        /// System.Timers timers raise Elapsed on thread-pool threads, so the handlers of these
        /// three timers run off the control's thread.
        /// </summary>
        private System.Timers.Timer TimerSelect = new System.Timers.Timer();
        private System.Timers.Timer TimerSetFrame = new System.Timers.Timer();
        private System.Timers.Timer TimerAutoLowRateMode = new System.Timers.Timer();
        private EventHandler TimerServerConnectionCheckTick = null;
        private System.Timers.ElapsedEventHandler TimerSelectElapsed = null;
        private System.Timers.ElapsedEventHandler TimerSetFrameElapsed = null;
        private System.Timers.ElapsedEventHandler TimerAutoLowRateModeElapsed = null;
        /// <summary>
        /// Checked first by TimerEventSetFrame, so a tick that is already queued draws nothing once
        /// this is false.
        /// </summary>
        private bool SetFrameTimerRunning = false;

        //
        // Settings
        //
        private string _IPAddr = "";
        private UInt16 _Port = 22609;
        private string _UserName = "";
        private string _Password = "";
        private int _HttpTimeout = 30;
        private int _ErrorEnable = 0;
        private int _PlayStatusEnable = 0;
        private int _RecordStatusEnable = 0;
        private int _DownloadStatusEnable = 0;
        private int _AlarmEnable = 0;
        private int _SearchStatusEnable = 0;
        private DateTime _OldestDate = new DateTime(2015, 12, 1, 0, 0, 0, DateTimeKind.Utc);
        private string _SearchResult = string.Empty;
        private int _EnableCancelSearchResult = 0;
        private int _Speed = 1;
        private int _Direction = 0;
        private string _FrameTime = "";
        private int _ResolutionHeight = 0;
        private int _ResolutionWidth = 0;
        private int _SkipRecordGap = -1;
        private int _GapClearImage = 0;
        private bool _PauseLatestFrame = true;
        private int _PicturePosTopX = 0;
        private int _PicturePosTopY = 0;
        private int _PicturePosBottomX = 0;
        private int _PicturePosBottomY = 0;
        private int _PlaySearchInterval = 3600;
        private int _HispeedPlaySearchInterval = 3600;
        private int _FramePlaySearchInterval = 3600;
        private int _RevPlaySearchInterval = 3600;
        private int _HispeedRevPlaySearchInterval = 3600;
        private int _FrameRevPlaySearchInterval = 3600;
        private int _PlayCacheInterval = 10;
        private int _HispeedPlayCacheInterval = 10;
        private int _FramePlayCacheInterval = 10;
        private int _RevPlayCacheInterval = 10;
        private int _HispeedRevPlayCacheInterval = 10;
        private int _FrameRevPlayCacheInterval = 10;
        private int _PlayStartFrameThresh = 1;
        private int _HispeedPlayStartFrameThresh = 1;
        /// <summary>
        /// Frame timer interval in milliseconds; StartMultiLive raises anything below 1 to 1.
        /// </summary>
        private int _SleepMilliseconds = 33;
        /// <summary>
        /// Seconds before the frame rate drops to LowRateInterval; 0 or less never starts the
        /// low-rate timer.
        /// </summary>
        private int _AutoLowRateModeTime = 0;
        private int _SetFrameFullrateTimerIntervalReversePlay = 33;
        /// <summary>
        /// 1 turns audio reception on and lets AudioRecvEnableUpdate create AudioOut; 0 turns
        /// reception off and closes the output.
        /// </summary>
        private int _AudioRcvEnable = 0;
        private int _Mute = 0;
        /// <summary>
        /// 0-100 as passed to AudioOutput.Volume, which clamps values outside that range.
        /// </summary>
        private int _Volume = 10;

        public UserEvAPI()
        {
            callback_delegate = new EVAPI_CallbackDelegate(EvapiCallback);
        }

        //
        // Events
        //
        public event EventHandler<ErrorArgs> evError;
        public event EventHandler<PlayStatusArgs> evPlayStatus;
        public event EventHandler<RecordStatus> evRecordStatus;
        public event EventHandler<DownloadStatus> evDownloadStatus;
        public event EventHandler<AlarmType> evAlarm;
        public event EventHandler<SearchStatus> evSearchStatus;

        //
        // Properties. As in the rest of the control, a call from another thread is marshalled
        // onto the control's thread.
        //
        private T Get<T>(Func<T> getter)
        {
            // Invoke runs the getter synchronously on the control's thread and returns the result
            // as object, hence the cast; the calling thread waits until the getter has run.
            return InvokeRequired ? (T)Invoke(getter) : getter();
        }

        private void Set(Action setter)
        {
            if (InvokeRequired) { Invoke(new MethodInvoker(setter)); } else { setter(); }
        }

        public string IPAddr
        {
            get { return Get(() => _IPAddr); }
            // A name longer than 255 characters raises ParameterError and keeps the old address;
            // no exception reaches the caller.
            set { Set(() => { if (value.Length > 255) setEventError(ErrorType.ParameterError, "Number of characters of IPAddr(Less than or equal to 255). [" + value.Length + "]"); else _IPAddr = value; }); }
        }

        public UInt16 Port
        {
            get { return Get(() => _Port); }
            set { Set(() => _Port = value); }
        }

        /// <summary>Kept Base64-encoded, like the password, and decoded on every read.</summary>
        public string UserName
        {
            get { return Get(() => b64conv.Decode(_UserName)); }
            // Accepts 1-20 characters and stores the Base64 form; outside that range the stored
            // name stays as it was and ParameterError is raised.
            set { Set(() => { if (1 <= value.Length && value.Length <= 20) _UserName = b64conv.Encode(value); else setEventError(ErrorType.ParameterError, "Number of characters of UserName(1-20). [" + value.Length + "]"); }); }
        }

        public string Password
        {
            get { return Get(() => b64conv.Decode(_Password)); }
            // Unlike UserName, an empty password is accepted.
            set { Set(() => { if (value.Length <= 20) _Password = b64conv.Encode(value); else setEventError(ErrorType.ParameterError, "Number of characters of Password(Less than or equal to 20). [" + value.Length + "]"); }); }
        }

        /// <summary>Seconds the API waits for the server.</summary>
        public int HttpTimeout
        {
            get { return Get(() => _HttpTimeout); }
            set { Set(() => _HttpTimeout = value); }
        }

        public int ErrorEnable { get { return Get(() => _ErrorEnable); } set { Set(() => _ErrorEnable = value); } }
        public int PlayStatusEnable { get { return Get(() => _PlayStatusEnable); } set { Set(() => _PlayStatusEnable = value); } }
        public int RecordStatusEnable { get { return Get(() => _RecordStatusEnable); } set { Set(() => _RecordStatusEnable = value); } }
        public int DownloadStatusEnable { get { return Get(() => _DownloadStatusEnable); } set { Set(() => _DownloadStatusEnable = value); } }
        public int AlarmEnable { get { return Get(() => _AlarmEnable); } set { Set(() => _AlarmEnable = value); } }
        public int SearchStatusEnable { get { return Get(() => _SearchStatusEnable); } set { Set(() => _SearchStatusEnable = value); } }

        /// <summary>Start of the range searched when a search gives equal start and end times (UTC).</summary>
        public DateTime OldestDate { get { return Get(() => _OldestDate); } set { Set(() => _OldestDate = value); } }

        /// <summary>Lines "index,start,end,type,audio,timezone,dst" of the last search, times in UTC.</summary>
        public string SearchResult { get { return Get(() => _SearchResult); } private set { Set(() => _SearchResult = value); } }

        public int EnableCancelSearchResult { get { return Get(() => _EnableCancelSearchResult); } set { Set(() => _EnableCancelSearchResult = value); } }
        public int Speed { get { return Get(() => _Speed); } private set { Set(() => _Speed = value); } }
        public int Direction { get { return Get(() => _Direction); } private set { Set(() => _Direction = value); } }
        public string FrameTime { get { return Get(getFrameTime); } private set { Set(() => setFrameTime(value)); } }

        //
        // Error and status events
        //
        private int setEventError(ErrorType err, string str, UInt32[] CameraIDs = null, Int32[] CameraIndexes = null)
        {
            // Returns (int)err whether or not an event is raised, so callers can end with return
            // setEventError(...). The message is the enum name plus the text, e.g. ParameterError
            // with "x" gives "ParameterError x". An exception thrown by a handler is swallowed.
            if (evError == null || _ErrorEnable != 1)
                return (int)err;
            string message = err.ToString();
            if (str.Length > 0)
                message += " " + str;
            try
            {
                evError(this, new ErrorArgs((int)err, message, _IPAddr, CameraIDs));
            }
            catch (Exception)
            {
            }
            return (int)err;
        }

        private void setEventSearchStatus(SearchStatus.SearchStatusType st)
        {
            if (evSearchStatus == null || _SearchStatusEnable != 1)
                return;
            try { evSearchStatus(this, new SearchStatus((int)st)); } catch (Exception) { }
        }

        private void setEventDownloadStatus(DownloadStatus.statusValue st, int audio)
        {
            if (evDownloadStatus == null || _DownloadStatusEnable != 1)
                return;
            try { evDownloadStatus(this, new DownloadStatus((int)st, audio)); } catch (Exception) { }
        }

        /// <summary>Status events fire only on real transitions, as in the VIApi control.</summary>
        private void myStateChange(StateType next)
        {
            // The new state is stored even when no event fires; entering DOWNLOAD_SEARCHING or
            // LIVE raises nothing by itself.
            StateType prev = myState;
            myState = next;
            switch (next)
            {
                case StateType.SEARCH_SEARCHING:
                    if (prev != StateType.SEARCH_SEARCHING) setEventSearchStatus(SearchStatus.SearchStatusType.Searching);
                    break;
                case StateType.SEARCH_COMPLETE:
                    if (prev == StateType.SEARCH_SEARCHING) setEventSearchStatus(SearchStatus.SearchStatusType.SearchComplete);
                    break;
                case StateType.DOWNLOAD_DOWNLOADING:
                    if (prev != StateType.DOWNLOAD_DOWNLOADING) setEventDownloadStatus(DownloadStatus.statusValue.Downloading, DownloadAudio ? 1 : 0);
                    break;
                case StateType.DOWNLOAD_COMPLETE:
                    if (prev == StateType.DOWNLOAD_DOWNLOADING) setEventDownloadStatus(DownloadStatus.statusValue.NoDownload, DownloadAudio ? 1 : 0);
                    break;
                case StateType.NO_OPERATION:
                    // Only leaving LIVE reports Stop, so ending a search or a download in
                    // NO_OPERATION raises no play status.
                    if (prev == StateType.LIVE && evPlayStatus != null && _PlayStatusEnable == 1)
                    {
                        try { evPlayStatus(this, new PlayStatusArgs((int)PlayStatusArgs.statusValue.Stop)); } catch (Exception) { }
                    }
                    break;
            }
        }

        //
        // Index and ID helpers
        //
        private int CheckCameraIndexRange(UInt32 CameraIndex)
        {
            // Returns 0 for a valid index (below the count the API reports) and -1 otherwise.
            return CameraIndex < Library.EVAPI_NumCameras(evHandle) ? 0 : -1;
        }

        private int CheckDeviceIndexRange(UInt32 DeviceIndex)
        {
            return DeviceIndex < Library.EVAPI_NumDevices(evHandle) ? 0 : -1;
        }

        /// <summary>Index of the camera with this ID, or -1.</summary>
        public int CameraID2Index(UInt32 CameraID)
        {
            // Asks the API for each camera's ID in turn, so a lookup costs one call per camera up
            // to the match.
            uint cameraCount = Library.EVAPI_NumCameras(evHandle);
            for (uint i = 0; i < cameraCount; i++)
            {
                if (Library.EVAPI_GetCameraId(evHandle, i) == CameraID)
                    return (int)i;
            }
            return -1;
        }

        /// <summary>ID of the audio input on the camera's device, or 0 when it has none.</summary>
        private UInt32 GetAudioInIDFromCameraID(UInt32 CameraID)
        {
            int deviceId = (int)Library.EVAPI_GetCamerasDeviceId(evHandle, CameraID);
            uint audioCount = Library.EVAPI_NumAudios(evHandle, deviceId);
            for (uint i = 0; i < audioCount; i++)
            {
                uint audioId = Library.EVAPI_GetAudioId(evHandle, deviceId, i);
                EVAPI_AudioStream stm = new EVAPI_AudioStream();
                // cb tells the API the size of the struct it may fill.
                stm.cb = (uint)Marshal.SizeOf(typeof(EVAPI_AudioStream));
                // A stream counts only when its info can be read and its type has the input bit;
                // the first such stream wins.
                if (Library.EVAPI_GetAudioInfo(evHandle, audioId, ref stm) >= 0 && (stm.type & (int)AudioInfo.AudioType.AudioTypeIN) != 0)
                    return audioId;
            }
            return 0;
        }

        //
        // evAPI report callback
        //
        private void EvapiCallback(IntPtr handle, int type, uint value, IntPtr payload)
        {
            // Everything is caught here so that no exception leaves the callback into its native
            // caller; an exception is reported as an Exception error instead.
            try
            {
                switch ((EVAPI_CallbackType)type)
                {
                    case EVAPI_CallbackType.Login:
                        loginFlag = value != 0;
                        break;
                    case EVAPI_CallbackType.License:
                        WaitingLicensePacket = false;
                        break;
                    case EVAPI_CallbackType.Disconnected:
                        setEventError(ErrorType.ServerDisconnect, "[" + _IPAddr + ":" + _Port + "]");
                        break;
                    case EVAPI_CallbackType.SearchResult:
                        // Spans reported while searchTarget is null are dropped: after completion,
                        // after a failed start, or after DummySearch.
                        if (searchTarget != null && payload != IntPtr.Zero)
                        {
                            EVAPI_SearchPayload p = (EVAPI_SearchPayload)Marshal.PtrToStructure(payload, typeof(EVAPI_SearchPayload));
                            MetaData md = new MetaData();
                            md.CameraID = p.camera;
                            md.StartTime = FromUnixTime(p.start);
                            md.EndTime = FromUnixTime(p.end);
                            md.Events = p.events;
                            searchTarget.Add(md);
                        }
                        break;
                    case EVAPI_CallbackType.SearchComplete:
                        // Cleared first so that no late span changes the list while it is filtered
                        // and merged.
                        searchTarget = null;
                        if (myState == StateType.SEARCH_SEARCHING && metaSearch.syncmode != 0)
                        {
                            SearchResultWork();
                            // SEARCH_COMPLETE and then NO_OPERATION: the first raises
                            // SearchComplete, and the second resets the state without another
                            // event.
                            myStateChange(StateType.SEARCH_COMPLETE);
                            myStateChange(StateType.NO_OPERATION);
                        }
                        else if (myState == StateType.DOWNLOAD_SEARCHING)
                        {
                            // The download's first search is done; StartExport narrows the range
                            // and starts the export.
                            StartExport();
                        }
                        break;
                    case EVAPI_CallbackType.ExportComplete:
                        // Only an export this control started in DOWNLOAD_DOWNLOADING is finished
                        // here; a nonzero value means the file was not written.
                        if (myState == StateType.DOWNLOAD_DOWNLOADING)
                        {
                            if (value != 0)
                                setEventError(ErrorType.DownloadError, "[EVAPI_Export]", new UInt32[] { metaSearch.cameraID });
                            // Ended in both cases before the state goes to DOWNLOAD_COMPLETE,
                            // which raises NoDownload because the previous state is
                            // DOWNLOAD_DOWNLOADING.
                            Library.EVAPI_EndExport(evHandle);
                            myStateChange(StateType.DOWNLOAD_COMPLETE);
                            myStateChange(StateType.NO_OPERATION);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                setEventError(ErrorType.Exception, e.ToString());
            }
        }

        private static DateTime FromUnixTime(int seconds)
        {
            // Reads the seconds as unsigned, so 0 is the epoch and -1 becomes 4294967295 seconds
            // after it.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds((uint)seconds);
        }

        private static int ToUnixTime(DateTime utc)
        {
            // Drops fractions of a second, e.g. 1.9 seconds after the epoch gives 1. DateTime
            // subtraction ignores Kind, so the argument is treated as UTC whatever its Kind.
            return (int)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        //
        // Search pipeline
        //

        /// <summary>
        /// Starts a search of the IDs (cameras and audio inputs) over a UTC range; its spans are
        /// collected into list as they are reported.
        /// </summary>
        private int search(UInt32[] ids, DateTime startUtc, DateTime endUtc, UInt32 type, ref List<MetaData> list)
        {
            // Emptied and aliased before the API call, because the callback may append spans while
            // EVAPI_SearchMultiCamera is still running.
            list.Clear();
            searchTarget = list;
            Int32 start = ToUnixTime(startUtc);
            Int32 end = ToUnixTime(endUtc);
            if (Library.EVAPI_SearchMultiCamera(evHandle, ids, (uint)ids.Length, ref start, ref end) < 0)
            {
                // A failed start must not leave the list as a target for spans.
                searchTarget = null;
                return setEventError(ErrorType.APIError, "[EVAPI_SearchMultiCamera]", ids);
            }
            return 0;
        }

        /// <summary>
        /// Ends a running search: the new, empty search replaces it on the server, so no more of
        /// its spans arrive.
        /// </summary>
        private void DummySearch()
        {
            CancelSearchID++;
            // Cleared before the new request, so no span of the old search is added after this
            // point.
            searchTarget = null;
            Int32 start = 0;
            Int32 end = 0;
            Library.EVAPI_SearchMultiCamera(evHandle, new UInt32[0], 0, ref start, ref end);
        }

        /// <summary>
        /// Keeps the spans that overlap the requested range (the search itself was widened for
        /// DST) and, for a type with SCH/VMD bits, the spans recorded for one of those reasons.
        /// </summary>
        private void FilteringSearchResult()
        {
            // Only the SCH and VMD bits of the requested type filter. For example, type 0x0104
            // keeps spans with either bit, type 0x0004 keeps only SCH spans, and a type with
            // neither bit keeps every span in range.
            uint mask = metaSearch.type & (SearchTypeSCH | SearchTypeVMD);
            // Walks backwards so that RemoveAt does not skip the next entry.
            for (int i = metaDataList.Count - 1; 0 <= i; i--)
            {
                MetaData md = metaDataList[i];
                // Ends are inclusive, so a span ending exactly at the requested start is kept.
                // Spans are not clipped, so a span kept here may reach beyond the range.
                bool outside = md.EndTime < metaSearch.startTime || metaSearch.endTime < md.StartTime;
                // Audio spans skip the event test; they serve only to mark Audio on camera spans
                // later.
                bool audio = GetAudioCamera(md.CameraID) != 0;
                if (outside || (mask != 0 && !audio && (md.Events & mask) == 0))
                    metaDataList.RemoveAt(i);
            }
        }

        /// <summary>Camera whose audio input has this ID, or 0 when the ID is not an audio input.</summary>
        private UInt32 GetAudioCamera(UInt32 id)
        {
            foreach (UInt32 cam in EventTargetCameraID)
            {
                if (GetAudioInIDFromCameraID(cam) == id)
                    return cam;
            }
            return 0;
        }

        /// <summary>
        /// Joins touching or overlapping spans of one camera and event kind, in time order, and
        /// turns audio spans into the Audio mark of the camera spans they overlap.
        /// </summary>
        private void ConcentrationSearchResult()
        {
            List<MetaData> audio = metaDataList.FindAll(m => GetAudioCamera(m.CameraID) != 0);
            List<MetaData> video = metaDataList.FindAll(m => GetAudioCamera(m.CameraID) == 0);
            // Sorted by camera, then by start time, because the merge below compares each span
            // only with the last merged one.
            video.Sort((a, b) => a.CameraID != b.CameraID ? a.CameraID.CompareTo(b.CameraID) : a.StartTime.CompareTo(b.StartTime));

            List<MetaData> merged = new List<MetaData>();
            foreach (MetaData md in video)
            {
                if (merged.Count > 0)
                {
                    MetaData last = merged[merged.Count - 1];
                    // Joins spans of one camera with exactly equal Events when the next starts no
                    // more than one second after the last ends. For example, 10:00:00-10:05:00 and
                    // 10:05:01-10:09:00 become 10:00:00-10:09:00, while a start of 10:05:02 begins
                    // a new span.
                    if (last.CameraID == md.CameraID && last.Events == md.Events && md.StartTime <= last.EndTime.AddSeconds(1))
                    {
                        // A span lying inside the last one leaves its end unchanged.
                        if (last.EndTime < md.EndTime)
                            last.EndTime = md.EndTime;
                        // MetaData is a struct, so the changed copy must be written back.
                        merged[merged.Count - 1] = last;
                        continue;
                    }
                }
                merged.Add(md);
            }
            for (int i = 0; i < merged.Count; i++)
            {
                MetaData md = merged[i];
                // True when any audio span of this camera overlaps the merged span, ends
                // inclusive; the audio spans themselves are not kept in the result.
                md.Audio = audio.Exists(a => GetAudioCamera(a.CameraID) == md.CameraID && a.StartTime <= md.EndTime && md.StartTime <= a.EndTime);
                merged[i] = md;
            }
            metaDataList.Clear();
            metaDataList.AddRange(merged);
        }

        /// <summary>Results of a non-blocking search, or the part gathered before a cancel.</summary>
        private void SearchResultWork()
        {
            FilteringSearchResult();
            ConcentrationSearchResult();
            // Stored through the private setter, so the string is replaced only once the list is
            // complete.
            SearchResult = ConvertResultString(metaDataList);
        }

        private string ConvertResultString(List<MetaData> list)
        {
            // Minutes from UTC, written as a sign and hh:mm; e.g. -300 gives -05:00, 330 gives
            // +05:30 and 0 gives +00:00.
            int tz = Library.EVAPI_GetServerTimezone(evHandle);
            // The zone and the DST mark are read once and written on every line.
            int dst = Library.EVAPI_IsServerDST(evHandle);
            string zone = (tz < 0 ? "-" : "+") + new TimeSpan(0, Math.Abs(tz), 0).ToString(@"hh\:mm");
            StringBuilder sb = new StringBuilder();
            foreach (MetaData md in list)
            {
                // A line says VMD only when both the span and the requested type have the VMD bit;
                // any other span, even one without the SCH bit, is written as SCH.
                bool vmd = (md.Events & SearchTypeVMD) != 0 && (metaSearch.type & SearchTypeVMD) != 0;
                // -1 when the ID is not among the cameras the API lists.
                sb.Append(CameraID2Index(md.CameraID)).Append(',');
                // Times are written in UTC as stored; the zone and DST fields are added beside
                // them, not applied to them.
                sb.Append(md.StartTime.ToString(YYYYMMDDHHMMSS)).Append(',');
                sb.Append(md.EndTime.ToString(YYYYMMDDHHMMSS)).Append(',');
                sb.Append(vmd ? "VMD" : "SCH").Append(',');
                sb.Append(md.Audio ? "1" : "0").Append(',');
                sb.Append(zone).Append(',');
                sb.Append(dst > 0 ? "1" : "0").Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// After the download search: narrows the range to the recorded spans and exports it to
        /// DownloadFileName. Without footage an empty file is left and NoDownload is raised.
        /// </summary>
        private void StartExport()
        {
            FilteringSearchResult();
            ConcentrationSearchResult();
            // Seeded with the extremes so that the first span sets both ends.
            DateTime start = DateTime.MaxValue;
            DateTime end = DateTime.MinValue;
            foreach (MetaData md in metaDataList)
            {
                if (md.StartTime < start) start = md.StartTime;
                if (end < md.EndTime) end = md.EndTime;
            }
            // No footage: an empty file is created, replacing any file of that name. The move from
            // DOWNLOAD_SEARCHING to NO_OPERATION raises nothing, so NoDownload is raised directly
            // with audio 0.
            if (metaDataList.Count == 0)
            {
                File.Create(DownloadFileName).Close();
                myStateChange(StateType.NO_OPERATION);
                setEventDownloadStatus(DownloadStatus.statusValue.NoDownload, 0);
                return;
            }
            // Merged spans may reach beyond the requested range, so the export range is clipped to
            // it; e.g. spans covering 09:50-10:20 for a request of 10:00-11:00 give 10:00-10:20.
            if (start < metaSearch.startTime) start = metaSearch.startTime;
            if (metaSearch.endTime < end) end = metaSearch.endTime;

            // Set before the export starts, because its ExportComplete report may arrive inside
            // EVAPI_Export and is acted on only in DOWNLOAD_DOWNLOADING.
            myStateChange(StateType.DOWNLOAD_DOWNLOADING);
            List<UInt32> ids = new List<UInt32> { metaSearch.cameraID };
            UInt32 audioId = GetAudioInIDFromCameraID(metaSearch.cameraID);
            // The audio input joins the search only when audio is asked for and the camera has
            // one.
            if (DownloadAudio && audioId != 0)
                ids.Add(audioId);
            // The second search fills scratch, not metaDataList. Its SearchComplete arrives in
            // DOWNLOAD_DOWNLOADING, so the callback only clears searchTarget and starts no further
            // export.
            List<MetaData> scratch = new List<MetaData>();
            // EVAPI_Export runs only if the search started. Either failure raises DownloadError
            // and ends the download, which raises NoDownload.
            if (search(ids.ToArray(), start, end, metaSearch.type, ref scratch) < 0
                || Library.EVAPI_Export(evHandle, DownloadFileName, DownloadAudio ? 1 : 0) < 0)
            {
                setEventError(ErrorType.DownloadError, "[EVAPI_Export]", new UInt32[] { metaSearch.cameraID });
                myStateChange(StateType.DOWNLOAD_COMPLETE);
                myStateChange(StateType.NO_OPERATION);
            }
        }

        //
        // Timers started by Open
        //
        private void TimerEventServerConnectionCheck(object sender, EventArgs e)
        {
            // A zero-timeout Select doubles as a liveness probe; the timer stops on the first
            // failure, so the disconnect is reported once.
            if (evHandle != IntPtr.Zero && Library.EVAPI_Select(evHandle, 0) < 0)
            {
                TimerServerConnectionCheck.Stop();
                setEventError(ErrorType.ServerDisconnect, "[" + _IPAddr + ":" + _Port + "]");
            }
        }

        /// <summary>
        /// Pumps the API so that non-blocking results and reports are delivered, and plays the
        /// audio received since the last tick.
        /// </summary>
        private void TimerEventSelect(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (evHandle == IntPtr.Zero)
                return;
            // Failures are left to the connection check timer; this call only delivers pending
            // reports and data.
            Library.EVAPI_Select(evHandle, 0);
            // Drains every audio buffer received since the last tick. AudioOut is read on each
            // pass, so the loop ends once reception is switched off and AudioOut is set to null.
            while (AudioOut != null)
            {
                uint length;
                IntPtr data = Library.EVAPI_GetAudioData(evHandle, 1, out length);
                if (data == IntPtr.Zero || length == 0)
                    break;
                AudioOut.Play(data, length);
            }
        }

        /// <summary>Draws the newest frame of each live camera into its window, and the frame played into the control.</summary>
        private void TimerEventSetFrame(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (evHandle == IntPtr.Zero || !SetFrameTimerRunning)
                return;
            if (_playCameraId != 0 && _playStatus != (int)PlayStatusArgs.statusValue.Stop)
            {
                UpdatePlayFrame();
                // The played camera is drawn into the control's own window; its size is not kept.
                DrawFrame(_playCameraId, Handle, out int playWidth, out int playHeight);
            }
            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                // MonitorInfoList holds structs, so each entry is copied, changed and written
                // back.
                MonitorInfoInternal mi = MonitorInfoList[i];
                if (DrawFrame(mi.BaseInfo.CameraID, mi.BaseInfo.WindowHandle, out int width, out int height))
                {
                    mi.BaseInfo.ResolutionWidth = width;
                    mi.BaseInfo.ResolutionHeight = height;
                    // The moment of drawing in UTC, not the recorded time of the frame.
                    mi.BaseInfo.FrameTime = DateTime.UtcNow.ToString(YYYYMMDDHHMMSSFFF);
                    MonitorInfoList[i] = mi;
                }
            }
        }

        private bool DrawFrame(UInt32 cameraId, IntPtr hWnd, out int width, out int height)
        {
            // A handle that is not a control of this application falls back to this control's
            // client size.
            Rectangle rc = Control.FromHandle(hWnd) != null ? Control.FromHandle(hWnd).ClientRectangle : ClientRectangle;
            // A minimized or empty window still gets a 1x1 frame.
            width = Math.Max(rc.Width, 1);
            height = Math.Max(rc.Height, 1);
            // Rows of 3-byte pixels are padded to a multiple of 4; e.g. width 101 gives 303 bytes,
            // rounded up to 304.
            int stride = (width * 3 + 3) & ~3;
            uint size = (uint)(stride * height);
            if (BitmapBufferSize < size)
            {
                if (BitmapBuffer != IntPtr.Zero) Marshal.FreeHGlobal(BitmapBuffer);
                BitmapBuffer = Marshal.AllocHGlobal((int)size);
                BitmapBufferSize = size;
            }
            dib_header_t header = new dib_header_t();
            // Zero or less means no frame was delivered; nothing is drawn, and the caller keeps
            // its old size and frame time.
            if (Library.EVAPI_GetDibSizedEx(evHandle, cameraId, BitmapBuffer, BitmapBufferSize, ref header, width, height) <= 0)
                return false;
            using (Bitmap bmp = DibToBitmap(BitmapBuffer, width, height))
            using (Graphics g = Graphics.FromHwnd(hWnd))
            {
                g.DrawImage(bmp, 0, 0, width, height);
            }
            return true;
        }

        /// <summary>The bottom-up 24-bit DIB (rows of a 4-byte stride) copied into a bitmap of its own.</summary>
        private static Bitmap DibToBitmap(IntPtr dib, int width, int height)
        {
            int stride = (width * 3 + 3) & ~3;
            byte[] rows = new byte[stride * height];
            Marshal.Copy(dib, rows, 0, rows.Length);
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
            {
                // Row y of the bitmap comes from row height-1-y of the bottom-up DIB, e.g. with
                // height 3 the DIB's last row becomes the top one. Only width*3 bytes are copied,
                // so the padding of either stride is skipped.
                Marshal.Copy(rows, stride * (height - 1 - y), data.Scan0 + data.Stride * y, width * 3);
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>Drops to one frame a second once the low-rate time has passed.</summary>
        private void TimerEventAutoLowRateMode(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopped so the switch happens once; the low rate lasts until StartMultiLive runs
            // again.
            TimerAutoLowRateMode.Stop();
            TimerSetFrame.Interval = LowRateInterval;
        }

        //
        // Live and audio entry points
        //

        /// <summary>Streams the cameras of all registered monitor windows.</summary>
        public int StartMultiLive()
        {
            // Re-enters on the control's thread and hands back that call's result.
            if (InvokeRequired)
                return (int)Invoke(new Func<int>(StartMultiLive));
            if (evHandle == IntPtr.Zero)
                return setEventError(ErrorType.NotOpenedYet, "[StartMultiLive]");
            List<UInt32> cams = new List<UInt32>();
            foreach (MonitorInfoInternal mi in MonitorInfoList)
            {
                // Each camera is requested once, even when several windows show it.
                if (!cams.Contains(mi.BaseInfo.CameraID))
                    cams.Add(mi.BaseInfo.CameraID);
            }
            // No registered windows: nothing is streamed and the state is left as it was.
            if (cams.Count == 0)
                return 0;
            if (Library.EVAPI_StreamMultiCamera(evHandle, cams.ToArray(), (uint)cams.Count) < 0)
                return setEventError(ErrorType.LiveStartError, "[EVAPI_StreamMultiCamera]", cams.ToArray());
            myStateChange(StateType.LIVE);
            TimerSetFrame.Interval = Math.Max(_SleepMilliseconds, 1);
            SetFrameTimerRunning = true;
            TimerSetFrame.Start();
            if (_AutoLowRateModeTime > 0)
            {
                // Seconds to milliseconds, e.g. 30 gives 30000.
                TimerAutoLowRateMode.Interval = _AutoLowRateModeTime * 1000;
                TimerAutoLowRateMode.Start();
            }
            return 0;
        }

        public int GetNumAudios(UInt32 DeviceIndex)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<UInt32, int>(GetNumAudios), DeviceIndex);
            if (evHandle == IntPtr.Zero)
                return setEventError(ErrorType.NotOpenedYet, "[GetNumAudios]");
            if (CheckDeviceIndexRange(DeviceIndex) != 0)
                return setEventError(ErrorType.ParameterError, "index is out of range. (index:" + DeviceIndex + ")");
            // The index is turned into a device ID first, because audio streams are counted per
            // device ID.
            return (int)Library.EVAPI_NumAudios(evHandle, (int)Library.EVAPI_GetDeviceId(evHandle, DeviceIndex));
        }

        public AudioInfo GetAudioInfo(UInt32 DeviceIndex, UInt32 AudioIndex)
        {
            if (InvokeRequired)
                return (AudioInfo)Invoke(new Func<UInt32, UInt32, AudioInfo>(GetAudioInfo), DeviceIndex, AudioIndex);
            if (evHandle == IntPtr.Zero)
            {
                setEventError(ErrorType.NotOpenedYet, "[GetAudioInfo]");
                return null;
            }
            int deviceId = (int)Library.EVAPI_GetDeviceId(evHandle, DeviceIndex);
            uint audioId = Library.EVAPI_GetAudioId(evHandle, deviceId, AudioIndex);
            // An ID of 0 means the index named no audio stream.
            if (audioId == 0)
            {
                setEventError(ErrorType.GetAudioIDError, "[EVAPI_GetAudioId]");
                return null;
            }
            EVAPI_AudioStream stm = new EVAPI_AudioStream();
            stm.cb = (uint)Marshal.SizeOf(typeof(EVAPI_AudioStream));
            if (Library.EVAPI_GetAudioInfo(evHandle, audioId, ref stm) < 0)
            {
                setEventError(ErrorType.GetAudioInfoError, "[EVAPI_GetAudioInfo]");
                return null;
            }
            AudioInfo info = new AudioInfo();
            info.DeviceID = stm.deviceId;
            info.AudioID = (int)stm.id;
            info.Name = stm.name == IntPtr.Zero ? string.Empty : Marshal.PtrToStringAnsi(stm.name);
            info.Type = stm.type;
            info.Format = stm.format;
            info.SamplesPerSecond = stm.samplesPerSecond;
            info.BitsPerSecond = stm.bitsPerSecond;
            info.SamplesPerBuffer = stm.samplesPerBuffer;
            return info;
        }

        /// <summary>Makes the monitor window's camera the one whose audio is received.</summary>
        public int MultiAudioRcvEnable(IntPtr WindowHandle)
        {
            if (InvokeRequired)
                return (int)Invoke(new Func<IntPtr, int>(MultiAudioRcvEnable), WindowHandle);
            int found = -1;
            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                MonitorInfoInternal mi = MonitorInfoList[i];
                // Every entry is rewritten: entries with this window handle get 1 and all others
                // get 0, and found keeps the last match. With no match, all entries are cleared
                // and the error returns before reception is updated.
                mi.BaseInfo.AudioRcvEnable = mi.BaseInfo.WindowHandle == WindowHandle ? 1 : 0;
                if (mi.BaseInfo.AudioRcvEnable == 1) found = i;
                MonitorInfoList[i] = mi;
            }
            if (found < 0)
                return setEventError(ErrorType.ParameterError, "window is not registered.");
            AudioRecvEnableUpdate();
            return 0;
        }

        /// <summary>Switches reception of the audio input of the audio camera on or off.</summary>
        private void AudioRecvEnableUpdate()
        {
            if (evHandle == IntPtr.Zero)
                return;
            // The first event target camera is the default; the last monitor entry marked for
            // audio overrides it.
            UInt32 camera = EventTargetCameraID.Count > 0 ? EventTargetCameraID[0] : 0;
            foreach (MonitorInfoInternal mi in MonitorInfoList)
            {
                if (mi.BaseInfo.AudioRcvEnable == 1) camera = mi.BaseInfo.CameraID;
            }
            UInt32 audioId = camera == 0 ? 0 : GetAudioInIDFromCameraID(camera);
            // No camera or no audio input: reception is not switched and the output is left
            // unchanged.
            if (audioId == 0)
                return;
            // _AudioRcvEnable is passed as the on/off value, so the same call both starts and
            // stops reception.
            if (Library.EVAPI_RecvStream(evHandle, audioId, _AudioRcvEnable) < 0)
            {
                setEventError(ErrorType.GetRecvStreamError, "[EVAPI_RecvStream]");
                return;
            }
            if (_AudioRcvEnable == 1 && AudioOut == null)
            {
                // Created at AudioOutput's default of 8000 samples a second, then given the
                // current volume and mute.
                AudioOut = new AudioOutput();
                AudioOutVolueUpdate();
                AudioOutMuteUpdate();
            }
            else if (_AudioRcvEnable == 0 && AudioOut != null)
            {
                // Closing frees the queued buffers; with AudioOut null, TimerEventSelect stops
                // fetching audio.
                AudioOut.StopAudio();
                AudioOut = null;
            }
        }

        private void AudioOutVolueUpdate()
        {
            // Settings change only an existing output; a new output receives them when
            // AudioRecvEnableUpdate creates it.
            if (AudioOut != null)
                AudioOut.Volume = _Volume;
        }

        private void AudioOutMuteUpdate()
        {
            if (AudioOut != null)
                AudioOut.Mute = _Mute != 0;
        }
    }
}
