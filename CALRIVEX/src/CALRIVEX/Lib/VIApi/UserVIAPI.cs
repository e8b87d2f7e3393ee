/*
 * Holds the connection settings, event switches, playback state and display resources of a
 * video-viewer control. Each public setting hops onto the UI thread with Invoke when called from
 * another thread and passes to a private get/set pair, which is the only place a value is checked.
 * A rejected value throws nothing: setEventError reports it and the old value stays. The
 * constructor prepares the lock, window handle, mouse routing, timers and a black placeholder
 * image, and the finalizer frees the native pieces. The user name and password are kept in the
 * form b64conv.Encode gives and are decoded on every read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Videoinsight.LIB;
using UA = CALRIVEX.Lib.VIApi.UtilityAPI;

namespace CALRIVEX.Lib.VIApi
{
    /// <summary>
    /// UserVIAPI
    /// </summary>
    public partial class UserVIAPI : UserControl
    {
        //
        // Debugging
        //
        public int DebuggingFrameRecvInterval { get { return viServer == null ? 0 : viServer.DebuggingFrameRecvInterval; } set { if (viServer != null) { viServer.DebuggingFrameRecvInterval = value; } } }
        /// <summary>
        /// Both debugging properties forward to viServer, so they read 0 and silently drop writes
        /// until a server object is assigned; nothing is kept locally to apply later.
        /// </summary>
        public int DebuggingDurationKeyFrameToKeyFrame { get { return viServer == null ? 0 : viServer.DebuggingDurationKeyFrameToKeyFrame; } set { if (viServer != null) { viServer.DebuggingDurationKeyFrameToKeyFrame = value; } } }

        /// <summary>
        /// Each Debugging* switch below is grouped with a counter, a text buffer and a stopwatch
        /// sharing its stem; the switch defaults to 0 and its companions start empty and stopped.
        /// </summary>
        public int DebuggingShowImageCallInterval = 0;
        int cntShowImage = 0;
        string strShowImage = "";
        System.Diagnostics.Stopwatch swShowImage = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Same grouping as above for the elapsed-time measurement of showing an image.
        /// </summary>
        public int DebuggingShowImageElapsed = 0;
        int cntShowImageElapsed = 0;
        string strShowImageElapsed = "";
        System.Diagnostics.Stopwatch swShowImageElapsed = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Only a stopwatch goes with this switch, with no counter or text buffer.
        /// </summary>
        public int DebuggingDoubleBufferSwitchingInterval = 0;
        System.Diagnostics.Stopwatch swSwitchDblBuf = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Switch, counter, text and stopwatch for the interval between incoming frames.
        /// </summary>
        public int DebuggingOnNewFrameInterval = 0;
        int cntOnNewFrame = 0;
        string strOnNewFrame = "";
        System.Diagnostics.Stopwatch swOnNewFrame = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Paired with the time of the last frame, which starts at DateTime.MinValue so the first
        /// frame has no earlier time to compare with.
        /// </summary>
        public int DebuggingOnNewFrameTimeStamp = 0;
        DateTime dtLastOnNewFrameTime = DateTime.MinValue;

        /// <summary>
        /// Switch, counter, text and stopwatch for how often the display image is set.
        /// </summary>
        public int DebuggingDispImageSetInterval = 0;
        int cntDispImageSetInterval = 0;
        string strDispImageSetInterval = "";
        System.Diagnostics.Stopwatch swDispImageSetInterval = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// This group has a counter and text but no stopwatch of its own.
        /// </summary>
        public int DebuggingFrameTimeDiffAndSleep = 0;
        int cntFrameTimeDiffAndSleep = 0;
        string strFrameTimeDiffAndSleep = "";

        /// <summary>
        /// Switch, counter, text and stopwatch for time spent sleeping between frames.
        /// </summary>
        public int DebuggingSleepingTime = 0;
        int cntSleepingTime = 0;
        string strSleepingTime = "";
        System.Diagnostics.Stopwatch swSleepingTime = new System.Diagnostics.Stopwatch();

        public int DebuggingPlay = 0;

        /// <summary>
        /// The first format adds milliseconds ("fff") to the second, separated by a colon, not a
        /// dot.
        /// </summary>
        const string YYYYMMDDHHMMSSFFF = "yyyy/MM/dd HH:mm:ss:fff";
        const string YYYYMMDDHHMMSS = "yyyy/MM/dd HH:mm:ss";

        //
        // Setting
        //
        private string _IPAddr = "";
        /// <summary>
        /// 4011 is only the starting value; setPort replaces it when a caller assigns Port.
        /// </summary>
        private ushort _Port = 4011; //Port determined by the autoallocation of port
        private string _UserName = "";
        private string _Password = "";
        /// <summary>
        /// Kept as given: setHttpTimeout stores any int, including zero or negative values.
        /// </summary>
        private int _HttpTimeout = 30; //Http timeout(min)
        private int _ErrorEnable = 0; //Error event setting
        private int _PSAPIPlayStatusEnable = 0; //PlayStatus event setting
        private int _PlayStatusEnable = 0; //StreamingStatus event setting
        private int _ClickEnable = 0; //Mouse click event setting
        private int _DblclickEnable = 0; //Mouse double click event setting
        private int _MouseDownEnable = 0; //Mouse down event setting
        private int _MouseUpEnable = 0; //Mouse up event setting
        private int _MouseMoveEnable = 0; //Mouse move event setting
        private int _MouseWheelEnable = 0; //Mouse wheel event setting
        private int _DownloadStatusEnable = 0; //DownloadStatus event setting
        private int _RecordStatusEnable = 0; //RecordingStatus event setting
        private int _AlarmEnable = 0; //Alarm event setting
        /// <summary>
        /// Like the other *Enable fields this is a plain int switch that starts at 0.
        /// </summary>
        private int _FrameStatusEnable = 0;
        private int _SearchStatusEnable = 0; //Search status event setting
        /// <summary>
        /// Default oldest date is marked DateTimeKind.Utc; setOldestDate stores later values with
        /// whatever Kind they carry.
        /// </summary>
        private DateTime _OldestDate = new DateTime(2015, 12, 1, 0, 0, 0, DateTimeKind.Utc); //OldestDate
        /// <summary>
        /// Starts as an empty string, not null, so reading SearchResult before any search gives "".
        /// </summary>
        private string _SearchResult = string.Empty; //Recording section information
        private int _EnableCancelSearchResult = 0; //Setting for cancel SearchResult
        /// <summary>
        /// Starts at 60; setSearchResultFilterEndTime accepts any int without a range check.
        /// </summary>
        private int _SearchResultFilterEndTime = 60; //Setting for filter SearchResult
        private int _PlayStatus = 0; //Play status
        private int _Speed = 1; //Playback speed(Initial value is 1)
        private int _Direction = 0; //Playback Direction (0 is Forward / 1 is Reverse)
        /// <summary>
        /// Starts at -1, unlike PlayStatus which starts at 0, so "not set yet" stays apart from a
        /// real state value.
        /// </summary>
        private int _PSAPIPlayStatus = -1;
        private int _PictureFitMode = 0; //Picture fit mode
        private int _FastPlayMode = 0;
        private int _FastLiveMode = 0;
        /// <summary>
        /// Starts at 10; no setter in this part of the class limits it.
        /// </summary>
        private int _Zoom = 10;
        private string _FrameTime = "";
        private int _ResolutionHeight = 0;
        private int _ResolutionWidth = 0;
        /// <summary>
        /// Starts at -1 rather than 0, like _PSAPIPlayStatus.
        /// </summary>
        private int _SkipRecordGap = -1;
        private int _GapClearImage = 0;
        // parameters for Playback mode.
        private bool _PauseLatestFrame = true;                        //　[None] when setting PSAPIPlayStatus to PS_PAUSE, current playing time is pulled back.
        /// <summary>
        /// The four picture-position fields all start at 0, so the picture begins with an empty
        /// rectangle at the origin.
        /// </summary>
        private int _PicturePosTopX = 0;                              //　Picture start position(Left-Top X)
        private int _PicturePosTopY = 0;                              //　Picture start position(Left-Top Y)
        private int _PicturePosBottomX = 0;                           //　Picture start position(Right-Bottom X)
        private int _PicturePosBottomY = 0;                           //　Picture start position(Right-Bottom Y)
        /// <summary>
        /// All six search intervals, forward and reverse at each speed, start at the same value of
        /// 3600.
        /// </summary>
        private int _PlaySearchInterval = 3600;
        private int _HispeedPlaySearchInterval = 3600;
        private int _FramePlaySearchInterval = 3600;
        private int _RevPlaySearchInterval = 3600;
        private int _HispeedRevPlaySearchInterval = 3600;
        private int _FrameRevPlaySearchInterval = 3600;
        private int _DispMode = 0;                                    //　Display mode when using VIAPI::setTransparent. 0:DisplayWithBackImage, 1:DisplaySinglebackground, 2:DisplayWithoutbackground
        /// <summary>
        /// Starts at 0 receive buffers.
        /// </summary>
        private int _BufferNum = 0;                                   //  Receive image buffer.
        /// <summary>
        /// Default of 30; GoToLastSearchBackMin below sets a lower figure of 5.
        /// </summary>
        private int _GoToLastGoBackInterval = 30;                     //　Range when GoToLastSearch is back
        private bool _HardwareDecoding = false;                       //  Whether or not to use hardware decoding
        private bool _EnableRecvFrmBuffering = false;                 //  Enabling reception frame buffering
        private bool _Use2ndStream = false;                           //  2nd stream scheme
        /// <summary>
        /// Starts at 0 ms, so by default no display delay is skipped.
        /// </summary>
        private int _ImageSamplingSkip = 0;                          //  Skip performing delay value of image display (ms)
        private int _PlaybackFrameCacheMaxNum = 10;                   //  Number of acquired image cache when Pbckplay download, time search.
        /// <summary>
        /// This minimum equals the default cache count of 10 on the line above.
        /// </summary>
        private int setPlaybackFrameCacheMaxNum_Min = 10;
        private int _AudioRcvEnable = 0;                              // Audio recv enable.
        private int _Mute = 0;                                        // The mute state of Recv audio 
        /// <summary>
        /// Volume starts at 10 with mute off (0) and audio receive off (0).
        /// </summary>
        private int _Volume = 10;                                     //The value of Volume
        const int GoToLastSearchBackMin = 5;
        /// <summary>
        /// Fixed value of 990 linked by name to FastLiveMode.
        /// </summary>
        const int FastLiveMode_NormalInterval = 990;
        private string m_currentPTZOperation = "";
        /// <summary>
        /// Created with the control; its interval and handlers are set elsewhere, not in the
        /// constructor body.
        /// </summary>
        System.Timers.Timer TimerDownloadCheck = new System.Timers.Timer();
        /// <summary>
        /// Filled in the constructor from this.Handle, so it holds the control's own window handle
        /// for PostMessage.
        /// </summary>
        private IntPtr MyHWND = IntPtr.Zero; //for PostMessage
        /// <summary>
        /// Null until a server object is attached; the Debugging* forwarding properties check for
        /// that null.
        /// </summary>
        VISvr viServer = null;
        /// <summary>
        /// Server, camera and device information start null and stay so until filled.
        /// </summary>
        Videoinsight.LIB.ServerInformation viServerInfo = null;
        CameraInfo[] cameraInfo = null;
        DeviceInfo[] deviceInfo = null;
        UserVIAPI.DownloadInfo downloadInfo;
        /// <summary>
        /// Encodes the stored user name and password with the "utf-8" setting given here; the same
        /// instance decodes them in the getters.
        /// </summary>
        MyBase64str b64conv = new MyBase64str("utf-8");

        //
        // Monitor Internal Infomation
        //
        List<MonitorInfoInternal> MonitorInfoList = new List<MonitorInfoInternal>();

        //
        // Picture Disp
        //
        IntPtr DispImage = IntPtr.Zero; //Image of PictureBoxGraphics_. For Tunnel rendering please use this.
        /// <summary>
        /// Starts null; no bitmap is made for it in the constructor.
        /// </summary>
        Bitmap SnapShopBitmap = null;
        /// <summary>
        /// Built in the constructor as a 10x10 all-black bitmap and used as the placeholder image.
        /// </summary>
        Bitmap DispImageDummy = null;
        /// <summary>
        /// Initialized first thing after InitializeComponent and deleted in the finalizer, so it
        /// exists for the control's whole life.
        /// </summary>
        UA.CRITICAL_SECTION CritDispImage;

        //
        // STOP/STREAMING/PLAYBACK
        //
        /// <summary>
        /// Starts as NO_OPERATION, so no streaming or playback state is assumed before the first
        /// operation.
        /// </summary>
        MyStateType MyState = MyStateType.NO_OPERATION;

        //
        // Alarm
        //
        List<uint> EventTargetCameraID = new List<uint>();

        //
        // Metadata
        //
        List<MetaData> MetaDataList = new List<MetaData>();
        /// <summary>
        /// Second metadata list kept next to MetaDataList, both starting empty.
        /// </summary>
        List<MetaData> MetaDataList_NoEndCut = new List<MetaData>();
        SearchInfo MetaDataSearchInfo;

        //
        // Playback
        //
        DateTime PlayNow; //Current displayed frame time
        DateTime LastDispTime;
        RecordSeparatedTime NextPlayingEventTime;
        DateTime searchStart;
        DateTime searchStartRev;
        /// <summary>
        /// Paired with MultiSyncTimeDateTime, which keeps DateTime.MinValue until a time is
        /// recorded.
        /// </summary>
        bool CalledMultiSyncPause = false; //true when calling MultiSyncPause 
        DateTime MultiSyncTimeDateTime = DateTime.MinValue; //(for CALRIVEX)Time when MultiSyncTime is called with Pause state  

        //
        // Calc Sleep Time
        //
        System.Diagnostics.Stopwatch swFrameToFrame = new System.Diagnostics.Stopwatch();
        System.Threading.Tasks.Task taskWatingFrameToFrame = null;
        CancellationTokenSource ctsWatingFrameToFrame = null;

        //
        // Etc
        //
        IntPtr blackBrush = IntPtr.Zero; //Used at the time of Resizedio Streaming image clearance
        /// <summary>
        /// Starts false.
        /// </summary>
        bool d3dlost = false; //Streaming and Playback mode image for resize error judgment during resize
        /// <summary>
        /// Keyed by window handle; the finalizer calls ReleaseDirectXGraphicsAll to free every
        /// entry it holds.
        /// </summary>
        Dictionary<IntPtr, D3D9Info> DirectXGraphicsInfoTable = new Dictionary<IntPtr, D3D9Info>();
        Dictionary<int, TitleOperaionInfo> TitleOperationInfoTable = new Dictionary<int, TitleOperaionInfo>();

        //
        // DoubleBuffering
        //   [0] : For receiving to process image by server(receive)thread, CameraID existed in here is wait for displaying
        //   [1] : For displaying to process image by client(display)thread, CameraID existed in here is display target
        //
        int FrameBuffersAccessibleIdx = 1; //Array number for FrameBuffers that client is accessible.
        /// <summary>
        /// Exactly two lists, matching the two indexes described above; both start empty.
        /// </summary>
        List<FrameInfo>[] FrameBuffers = new List<FrameInfo>[2] { new List<FrameInfo>(), new List<FrameInfo>() };
        /// <summary>
        /// Lock object used when the two frame buffers swap roles.
        /// </summary>
        object lockObjFrameBuffersSwitch = new object();

        //
        // Streaming image convert
        //   
        CancellationTokenSource ctsShowImageManageTask = null;
        CancellationTokenSource ctsShowImageTask = null;
        /// <summary>
        /// Camera ID of the image now shown, starting at 0.
        /// </summary>
        int DispImage_CameraID = 0;
        /// <summary>
        /// Starts unsignaled (false); as an AutoResetEvent it lets one waiting thread through for
        /// each Set and then resets by itself.
        /// </summary>
        AutoResetEvent areShowImage = new AutoResetEvent(false);
        /// <summary>
        /// Starts false, so new frames are not skipped at first.
        /// </summary>
        bool SkipNewFrameForPause = false;

        //
        // Playback
        //
        bool PlaybackNeedSleep = false;
        System.Timers.Timer TimerPlaybackNeedSleepClear = new System.Timers.Timer();
        /// <summary>
        /// Lock object for DirectX drawing, kept apart from the frame-buffer swap lock.
        /// </summary>
        object lockObjDrawingDirectX = new object();
        /// <summary>
        /// Starts at -1.
        /// </summary>
        int RequireFirstGetNextRecordEventTimeStartEnd = -1;
        bool PlaybackFrameControled = false;

        /// <summary>
        /// Both constants are 1000; the second one becomes the interval of
        /// TimerPlaybackNeedSleepClear.
        /// </summary>
        const int SleepMSPlaybackOperation = 1000;
        const int TimerPlaybackNeedSleepClear_Interval = 1000;

        /// <summary>
        /// Designer container, null until InitializeComponent fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The steps run in order: designer setup, the display lock, the window handle, mouse
        /// routing, TimerSetup, the 10x10 black placeholder and its resolution, the black GDI
        /// brush, then the one-shot playback timer.
        /// </summary>
        public UserVIAPI()
        {
            // Runs first so the designer-built parts exist before any other setup.
            InitializeComponent();

            //
            // Initialize Critical Section
            //
            UA.InitializeCriticalSection(out CritDispImage);

            //
            // HWND for PostMessage
            //
            MyHWND = this.Handle;

            //
            // Set delegate to process UserControl events
            //
            this.MouseClick += new MouseEventHandler(UserVIAPI_MouseClick);
            // Each mouse event is routed to its own setEvent* method together with the same
            // MouseEventArgs.
            this.MouseDoubleClick += new MouseEventHandler(UserVIAPI_MouseDoubleClick);
            this.MouseDown += new MouseEventHandler(UserVIAPI_MouseDown);
            this.MouseUp += new MouseEventHandler(UserVIAPI_MouseUp);
            this.MouseWheel += new MouseEventHandler(UserVIAPI_MouseWheel);
            this.MouseMove += new MouseEventHandler(UserVIAPI_MouseMove);

            //
            // Setting timer.
            //
            TimerSetup();

            //
            // Black image for Dummy
            //
            DispImageDummy = new Bitmap(10, 10);
            // VisibleClipBounds of a new bitmap's Graphics covers the whole 10x10 area, so the
            // fill blacks out every pixel; the Graphics is disposed straight after.
            Graphics g = Graphics.FromImage(DispImageDummy);
            g.FillRectangle(Brushes.Black, g.VisibleClipBounds);
            g.Dispose(); g = null;
            // Sets the reported resolution from the placeholder, so before any real frame it reads
            // 10 wide by 10 high.
            ResolutionWidth = DispImageDummy.Width;
            ResolutionHeight = DispImageDummy.Height;

            //
            // Brush to use when redrawing Black
            //
            blackBrush = UA.CreateSolidBrush(0x000000);

            //
            // Setting timer to normalize frame interval for playback-mode.
            //
            TimerPlaybackNeedSleepClear.Interval = TimerPlaybackNeedSleepClear_Interval;
            // A 1000 ms interval with AutoReset false means each Start fires
            // OnElapsed_TimerPlaybackNeedSleepClear once and then stops until started again.
            TimerPlaybackNeedSleepClear.Elapsed += new System.Timers.ElapsedEventHandler(OnElapsed_TimerPlaybackNeedSleepClear);
            TimerPlaybackNeedSleepClear.AutoReset = false;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~UserVIAPI()
        {
            //
            // Release DirectX resources.
            //
            ReleaseDirectXGraphicsAll();

            //
            // Release GDI resources.
            //
            UA.DeleteObject(blackBrush);

            //
            // Release Critical Section
            //
            UA.DeleteCriticalSection(ref CritDispImage);
        }

        //
        // Double Click setting
        //
        void UserVIAPI_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Each of the six handlers below passes the event args on to the matching setEvent*
            // method and does nothing else.
            setEventDblClk(e);
        }

        //
        // Click setting
        //
        void UserVIAPI_MouseClick(object sender, MouseEventArgs e)
        {
            setEventClick(e);
        }

        //
        // Mouse up setting
        // 
        void UserVIAPI_MouseUp(object sender, MouseEventArgs e)
        {
            setEventMouseUp(e);
        }

        //
        // Mouse Down setting
        //
        void UserVIAPI_MouseDown(object sender, MouseEventArgs e)
        {
            setEventMouseDown(e);
        }

        //
        // Mouse Move setting
        //
        void UserVIAPI_MouseMove(object sender, MouseEventArgs e)
        {
            setEventMouseMove(e);
        }

        //
        // Mouse Wheel setting
        //
        void UserVIAPI_MouseWheel(object sender, MouseEventArgs e)
        {
            setEventMouseWheel(e);
        }

        //
        // Event
        //
        public event EventHandler<ErrorArgs> evError;
        /// <summary>
        /// Public events for errors, mouse actions, playback, recording, download, alarm and search
        /// status, each with its own argument type.
        /// </summary>
        public event EventHandler<MouseArgs> evMouseDown;
        public event EventHandler<MouseArgs> evMouseUp;
        public event EventHandler<MouseArgs> evMouseClick;
        public event EventHandler<MouseArgs> evMouseDblclick;
        public event EventHandler<MouseArgs> evMouseWheel;
        public event EventHandler<MouseArgs> evMouseMove;
        public event EventHandler<PlayStatusArgs> evPlayStatus;
        public event EventHandler<PSAPIPlayStatusArgs> evPSAPIPlayStatus;
        public event EventHandler<RecordStatus> evRecordStatus;
        public event EventHandler<DownloadStatus> evDownloadStatus;
        public event EventHandler<AlarmType> evAlarm;
        public event EventHandler<SearchStatus> evSearchStatus;

        //
        // Parameter
        //
        public string IPAddr
        {
            // Invoke blocks until the UI thread has run getIPAddr and returns its result as
            // object, hence the cast; on the UI thread the getter runs directly. The same pattern
            // repeats in every property below.
            get { return InvokeRequired ? (string)this.Invoke(new Func<string>(getIPAddr)) : getIPAddr(); }
            // The setter also waits on Invoke, so any error raised by setIPAddr is raised on the
            // UI thread before the caller goes on.
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setIPAddr(value); })); } else { setIPAddr(value); } }
        }
        string getIPAddr()
        {
            return _IPAddr;
        }
        void setIPAddr(string value)
        {
            // value.Length is read before any test, so a null value throws NullReferenceException
            // here instead of raising a parameter error.
            if (value.Length > 255)
            {
                // For example, a 256-character address raises ParameterError with "[256]" in the
                // message and _IPAddr keeps its previous value; 255 characters or fewer, including
                // "", are stored.
                setEventError(ErrorType.ParameterError, "Number of characters of IPAddr(Less than or equal to 255). [" + value.Length + "]", null);
            }
            else
            {
                _IPAddr = value;
            }
        }

        /// <summary>
        /// Port is a ushort, so values outside 0-65535 cannot be passed in; setPort stores each
        /// value it gets.
        /// </summary>
        public ushort Port
        {
            get { return InvokeRequired ? (ushort)this.Invoke(new Func<ushort>(getPort)) : getPort(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setPort(value); })); } else { setPort(value); } }
        }
        ushort getPort()
        {
            return _Port;
        }
        void setPort(ushort value)
        {
            if ((0 <= value) && (value <= 65535))
            {
                _Port = value;
            }
            else
            {
                setEventError(ErrorType.ParameterError, "Port is out of range(0-65535). [" + value + "]", null);
            }
        }

        public string UserName
        {
            // Reading UserName returns the decoded text, not the stored form.
            get { return InvokeRequired ? (string)this.Invoke(new Func<string>(getUserName)) : getUserName(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setUserName(value); })); } else { setUserName(value); } }
        }
        string getUserName()
        {
            // Decodes the stored form on each read; with no name ever set, _UserName is still the
            // empty string it started as.
            return b64conv.Decode(_UserName);
        }
        void setUserName(string value)
        {
            // Accepts 1 to 20 characters: "" raises ParameterError with "[0]" and a 21-character
            // name raises it with "[21]", and in both cases the old name stays.
            if ((1 <= value.Length) && (value.Length <= 20))
            {
                // Only the encoded form is kept in the field.
                _UserName = b64conv.Encode(value);
            }
            else
            {
                setEventError(ErrorType.ParameterError, "Number of characters of UserName(1-20). [" + value.Length + "]", null);
            }
        }

        public string Password
        {
            get { return InvokeRequired ? (string)this.Invoke(new Func<string>(getPassword)) : getPassword(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setPassword(value); })); } else { setPassword(value); } }
        }
        string getPassword()
        {
            return b64conv.Decode(_Password);
        }
        void setPassword(string value)
        {
            // Unlike UserName there is no lower bound, so an empty password is accepted and
            // stored; 21 or more characters are rejected and the old value kept.
            if (value.Length > 20)
            {
                setEventError(ErrorType.ParameterError, "Number of characters of Password(Less than or equal to 20). [" + value.Length + "]", null);
            }
            else
            {
                // Encoded with the same b64conv instance that getPassword uses to decode.
                _Password = b64conv.Encode(value);
            }
        }

        public int HttpTimeout
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getHttpTimeout)) : getHttpTimeout(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setHttpTimeout(value); })); } else { setHttpTimeout(value); } }
        }
        int getHttpTimeout()
        {
            return _HttpTimeout;
        }
        void setHttpTimeout(int value)
        {
            // Stored without a range check.
            _HttpTimeout = value;
        }

        public int ErrorEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getErrorEnable)) : getErrorEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setErrorEnable(value); })); } else { setErrorEnable(value); } }
        }
        int getErrorEnable()
        {
            return _ErrorEnable;
        }
        void setErrorEnable(int value)
        {
            // Every *Enable setter from here on stores any int unchanged; no value is rejected.
            _ErrorEnable = value;
        }

        public int PSAPIPlayStatusEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getPSAPIPlayStatusEnable)) : getPSAPIPlayStatusEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setPSAPIPlayStatusEnable(value); })); } else { setPSAPIPlayStatusEnable(value); } }
        }
        int getPSAPIPlayStatusEnable()
        {
            return _PSAPIPlayStatusEnable;
        }
        void setPSAPIPlayStatusEnable(int value)
        {
            _PSAPIPlayStatusEnable = value;
        }

        public int PlayStatusEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getPlayStatusEnable)) : getPlayStatusEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setPlayStatusEnable(value); })); } else { setPlayStatusEnable(value); } }
        }
        int getPlayStatusEnable()
        {
            return _PlayStatusEnable;
        }
        void setPlayStatusEnable(int value)
        {
            _PlayStatusEnable = value;
        }

        public int ClickEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getClickEnable)) : getClickEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setClickEnable(value); })); } else { setClickEnable(value); } }
        }
        int getClickEnable()
        {
            return _ClickEnable;
        }
        void setClickEnable(int value)
        {
            _ClickEnable = value;
        }

        public int DblclickEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getDblclickEnable)) : getDblclickEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setDblclickEnable(value); })); } else { setDblclickEnable(value); } }
        }
        int getDblclickEnable()
        {
            return _DblclickEnable;
        }
        void setDblclickEnable(int value)
        {
            _DblclickEnable = value;
        }

        public int MouseDownEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getMouseDownEnable)) : getMouseDownEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setMouseDownEnable(value); })); } else { setMouseDownEnable(value); } }
        }
        int getMouseDownEnable()
        {
            return _MouseDownEnable;
        }
        void setMouseDownEnable(int value)
        {
            _MouseDownEnable = value;
        }

        public int MouseUpEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getMouseUpEnable)) : getMouseUpEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setMouseUpEnable(value); })); } else { setMouseUpEnable(value); } }
        }
        int getMouseUpEnable()
        {
            return _MouseUpEnable;
        }
        void setMouseUpEnable(int value)
        {
            _MouseUpEnable = value;
        }

        public int MouseMoveEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getMouseMoveEnable)) : getMouseMoveEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setMouseMoveEnable(value); })); } else { setMouseMoveEnable(value); } }
        }
        int getMouseMoveEnable()
        {
            return _MouseMoveEnable;
        }
        void setMouseMoveEnable(int value)
        {
            _MouseMoveEnable = value;
        }

        public int MouseWheelEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getMouseWheelEnable)) : getMouseWheelEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setMouseWheelEnable(value); })); } else { setMouseWheelEnable(value); } }
        }
        int getMouseWheelEnable()
        {
            return _MouseWheelEnable;
        }
        void setMouseWheelEnable(int value)
        {
            _MouseWheelEnable = value;
        }

        public int DownloadStatusEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getDownloadStatusEnable)) : getDownloadStatusEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setDownloadStatusEnable(value); })); } else { setDownloadStatusEnable(value); } }
        }
        int getDownloadStatusEnable()
        {
            return _DownloadStatusEnable;
        }
        void setDownloadStatusEnable(int value)
        {
            _DownloadStatusEnable = value;
        }

        public int RecordStatusEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getRecordStatusEnable)) : getRecordStatusEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setRecordStatusEnable(value); })); } else { setRecordStatusEnable(value); } }
        }
        int getRecordStatusEnable()
        {
            return _RecordStatusEnable;
        }
        void setRecordStatusEnable(int value)
        {
            _RecordStatusEnable = value;
        }

        public int AlarmEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getAlarmEnable)) : getAlarmEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setAlarmEnable(value); })); } else { setAlarmEnable(value); } }
        }
        int getAlarmEnable()
        {
            return _AlarmEnable;
        }
        void setAlarmEnable(int value)
        {
            _AlarmEnable = value;
        }

        public int FrameStatusEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getFrameStatusEnable)) : getFrameStatusEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setFrameStatusEnable(value); })); } else { setFrameStatusEnable(value); } }
        }
        int getFrameStatusEnable()
        {
            return _FrameStatusEnable;
        }
        void setFrameStatusEnable(int value)
        {
            _FrameStatusEnable = value;
        }

        public int SearchStatusEnable
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getSearchStatusEnable)) : getSearchStatusEnable(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setSearchStatusEnable(value); })); } else { setSearchStatusEnable(value); } }
        }
        int getSearchStatusEnable()
        {
            return _SearchStatusEnable;
        }
        void setSearchStatusEnable(int value)
        {
            _SearchStatusEnable = value;
        }

        /// <summary>
        /// Any DateTime is accepted; the UTC Kind of the default is not enforced on later values.
        /// </summary>
        public DateTime OldestDate
        {
            get { return InvokeRequired ? (DateTime)this.Invoke(new Func<DateTime>(getOldestDate)) : getOldestDate(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setOldestDate(value); })); } else { setOldestDate(value); } }
        }
        DateTime getOldestDate()
        {
            return _OldestDate;
        }
        void setOldestDate(DateTime value)
        {
            _OldestDate = value;
        }

        public string SearchResult
        {
            get { return InvokeRequired ? (string)this.Invoke(new Func<string>(getSearchResult)) : getSearchResult(); }
            // The setter is private, so outside code can only read SearchResult; writes from
            // inside still go through Invoke when off the UI thread.
            private set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setSearchResult(value); })); } else { setSearchResult(value); } } // PlayBack 
        }

        string getSearchResult()
        {
            return _SearchResult;
        }

        void setSearchResult(string value)
        {
            _SearchResult = value;
        }

        public int EnableCancelSearchResult
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getEnableCancelSearchResult)) : getEnableCancelSearchResult(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setEnableCancelSearchResult(value); })); } else { setEnableCancelSearchResult(value); } }
        }
        int getEnableCancelSearchResult()
        {
            return _EnableCancelSearchResult;
        }
        void setEnableCancelSearchResult(int value)
        {
            _EnableCancelSearchResult = value;
        }

        public int SearchResultFilterEndTime
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getSearchResultFilterEndTime)) : getSearchResultFilterEndTime(); }
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setSearchResultFilterEndTime(value); })); } else { setSearchResultFilterEndTime(value); } }
        }
        int getSearchResultFilterEndTime()
        {
            return _SearchResultFilterEndTime;
        }
        void setSearchResultFilterEndTime(int value)
        {
            _SearchResultFilterEndTime = value;
        }

        public int PlayStatus
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getPlayStatus)) : getPlayStatus(); }
            // Private setter, like SearchResult: callers see PlayStatus but only this class
            // changes it.
            private set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setPlayStatus(value); })); } else { setPlayStatus(value); } }
        }
        int getPlayStatus()
        {
            return _PlayStatus;
        }
        void setPlayStatus(int value)
        {
            _PlayStatus = value;
        }

        public int Speed
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getSpeed)) : getSpeed(); }
            // Private setter; Speed starts at 1 and is stored as given.
            private set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setSpeed(value); })); } else { setSpeed(value); } }
        }
        int getSpeed()
        {
            return _Speed;
        }
        void setSpeed(int value)
        {
            _Speed = value;
        }

        public int Direction
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getDirection)) : getDirection(); }
            // Private setter; any int is stored, not just 0 or 1.
            private set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setDirection(value); })); } else { setDirection(value); } }
        }
        int getDirection()
        {
            return _Direction;
        }
        void setDirection(int value)
        {
            _Direction = value;
        }

        public int PSAPIPlayStatus
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getPSAPIPlayStatus)) : getPSAPIPlayStatus(); }
            // Private setter; reads -1 until the class sets a status.
            private set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setPSAPIPlayStatus(value); })); } else { setPSAPIPlayStatus(value); } }
        }
        int getPSAPIPlayStatus()
        {
            return _PSAPIPlayStatus;
        }
        void setPSAPIPlayStatus(int value)
        {
            _PSAPIPlayStatus = value;
        }

        public int PictureFitMode
        {
            get { return InvokeRequired ? (int)this.Invoke(new Func<int>(getPictureFitMode)) : getPictureFitMode(); }
            // Public setter with no validation: any int becomes the fit mode.
            set { if (InvokeRequired) { this.Invoke(new MethodInvoker(() => { setPictureFitMode(value); })); } else { setPictureFitMode(value); } }
        }
        int getPictureFitMode()
        {
            return _PictureFitMode;
        }
        void setPictureFitMode(int value)
        {
            // Stored as given; no range check on the mode value.
            _PictureFitMode = value;
        }
    }
}
