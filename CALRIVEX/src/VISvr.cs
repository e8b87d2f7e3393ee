/*
 * Connects to a video server over TCP and turns its replies into metadata objects, command results
 * and decoded frames for the caller. The constructor resolves the host once and logs in, either in
 * the background or blocking. Every later request waits on that lookup and then opens a fresh
 * connection that lasts for one request. Live and playback frames come in on a socket thread and
 * pass through a DoubleBuffer to a SurveilReceivedFrame thread, which decodes them per camera.
 * That thread hands each frame through the single NextOnNewFrameInfo slot to a CallOnNewFrame
 * thread, which raises OnNewFrame and reports a stalled stream. Playback also keeps a time-sorted
 * cache of decoded frames in unmanaged memory, so single-frame stepping can be served from it or
 * refilled by briefly resuming the stream. StartLiveStream and StartPlaybackStream stop whatever
 * is running first, and both need the login metadata to check camera IDs.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.Text;

using Videoinsight.LIB;
using Videoinsight.LIB.VISPlayer;
using VI.Toolkit.DataModel;
using CALRIVEX.Lib.VIApi;
using System.Linq;

public class VISvr
{
    /// <summary>
    /// Host name or address given to DNS in GetServerIP; StartDownload also uses it as the download
    /// address when none is given, and the status messages quote it.
    /// </summary>
    private string m_serverURL;

    /// <summary>
    /// Signature of OnNewFrame: frame points to decoded image memory of length bytes, plus its
    /// size, camera and time. Copies served from the playback cache are freed by SendOnNewFrameInfo
    /// as soon as the handler returns, or after a 10 s wait, so a handler must copy whatever it
    /// keeps.
    /// </summary>
    public delegate void delegate_new_frame(IntPtr frame, int length, int width, int height, int cameraID, DateTime frameTime = new DateTime());
    public delegate void delegate_server_disconnect(DisconnectSituation ds);
    public delegate void delegate_metadata_received();
    /// <summary>
    /// Callback type run on a request task with the connected socket after the request bytes have
    /// been sent; ServerRequest closes the socket when the callback returns, so a streaming
    /// callback must block for as long as the stream lives.
    /// </summary>
    public delegate void delegate_server_socket(Socket s, CancellationToken ct);
    public delegate void delegate_server_response(Byte[] pkt, CancellationToken ct);
    public delegate void delegate_playback_reached_end();

    /// <summary>
    /// Tells OnServerDisconnect which path lost the stream: the values without Timeout come from a
    /// socket read ending in the receive loops, and the Timeout values come from CallOnNewFrame
    /// when no frame was delivered for WaitTimeout milliseconds.
    /// </summary>
    public enum DisconnectSituation
    {
        GetServerLiveStream = 0,
        GetServerPlaybackStreamCmd = 1,
        TimeoutGetServerLiveStream = 2,
        TimeoutGetServerPlaybackStremCmd = 3,
    }

    /// <summary>
    /// Raised directly on the CallOnNewFrame worker thread, never posted to m_ts, so a UI handler
    /// has to marshal the call itself.
    /// </summary>
    public delegate_new_frame OnNewFrame;
    /// <summary>
    /// OnMetadata, OnServerDisconnect and OnPlaybackReachedEnd are posted to m_ts when a
    /// synchronization context was captured, and otherwise run on the worker thread that detected
    /// the event.
    /// </summary>
    public delegate_metadata_received OnMetadata;
    public delegate_server_disconnect OnServerDisconnect;
    public delegate_playback_reached_end OnPlaybackReachedEnd;

    /// <summary>
    /// When above zero, the live loop appends the milliseconds between frame receipts to
    /// strFrmRecv, marks key frames with "*", and clears the text after this many frames.
    /// </summary>
    public int DebuggingFrameRecvInterval = 0;
    int cntFrmRecv = 0;
    string strFrmRecv = "";
    Stopwatch swFrmRecv = new Stopwatch();
    public int DebuggingDurationKeyFrameToKeyFrame = 0;

    #region Property

    /// <summary>
    /// True only once the background login task has finished without faulting. The task also
    /// completes when GetServerMetadata got an empty or non-Server reply, so this can be true while
    /// m_metadata is still null.
    /// </summary>
    public bool HaveServerMetadata()
    {
        if (m_asrServerMetadata != null &&
            m_asrServerMetadata.task != null &&
            m_asrServerMetadata.task.IsCompleted && !m_asrServerMetadata.task.IsFaulted)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    // Server metadata is a complex object that contains objects of cameras, sensors, relays
    // and presets.  We parse the object in the GetServerMetadata() callback.
    private Server m_metadata;
    /// <summary>
    /// In async mode this returns null until the login task completes; in sync mode (m_fsync) it
    /// returns whatever RetrieveServerMetadataSync stored, which is null if the login timed out or
    /// failed.
    /// </summary>
    public Server Metadata
    {
        get
        {
            Server result = null;
            if (HaveServerMetadata() || m_fsync)
            {
                result = m_metadata;
            }
            return result;
        }
    }

    private ServerInformation m_svrinfo = null;
    /// <summary>
    /// Holds the last successful GetServerInformation result; null until that method succeeds once,
    /// and a later failed call keeps the earlier value.
    /// </summary>
    public ServerInformation ServerInfomation
    {
        get
        {
            ServerInformation result = null;
            result = m_svrinfo;
            return result;
        }
    }

    // When response from remote server does not cause exception, there is a chance 
    // that the response never comes back.   It is better that we stop waiting after
    // a period of time.  Server will not send any response if your credentials failed.
    // When working on an occasion that respons is always available, you can increase
    // this timer to a longer period.
    int m_waittimeout = 5000;
    /// <summary>
    /// Besides the response wait, the same value is the first-read timeout in ReadPktFromServer and
    /// the silence limit in CallOnNewFrame before a Timeout disconnect. A change applies to later
    /// calls only; the synchronous login in the constructor uses the constructor's timeout
    /// argument.
    /// </summary>
    public int WaitTimeout
    {
        get
        {
            return m_waittimeout;
        }
        set
        {
            m_waittimeout = value;
        }
    }

    private clsVIDownload m_download = null;
    /// <summary>
    /// -1 when no download object exists; otherwise the download's own progress value, which
    /// DownloadCheck treats as finished when it reaches 100.
    /// </summary>
    public int DownLoadProgress
    {
        get
        {
            int progress = -1;
            if (m_download != null)
            {
                progress = m_download.Progress;
            }
            return progress;
        }
    }

    private bool m_IsStartClipping = false;
    /// <summary>
    /// True from StartClipping until DownloadCheck sees progress 100 or StopDownload terminates the
    /// clip.
    /// </summary>
    public bool IsDownloading
    {
        get { return m_IsStartClipping; }
    }

    /// <summary>
    /// Loop flag for DownloadCheck: set when progress reaches 100 or by CancelDownload, and reset
    /// to false by StopDownload.
    /// </summary>
    private bool m_IsDownloadDone = false;

    //-----DateTime 값을 저장해놓는 버퍼
    DateTime m_lastFrameTime = System.DateTime.Now;
    public DateTime LastFrameTime
    {
        get { return m_lastFrameTime; }
        set { m_lastFrameTime = value; }
    }

    /// <summary>
    /// Requested playback speed. Its sign sets the direction: negative speeds fill the frame cache
    /// from the oldest end, and frame stepping uses 1 and -1. Only exactly 1.0 with m_onlykeyframe
    /// false asks the server for all frames instead of key frames only.
    /// </summary>
    float m_playspeed = 1.0f;
    /// <summary>
    /// Set by the constructor. When true, the login runs synchronously and Metadata returns
    /// m_metadata without checking the async task.
    /// </summary>
    bool m_fsync = false;
    bool m_onlykeyframe = false;
    /// <summary>
    /// Last speed sent on the command connection. Start and restart set it to 0 so that the first
    /// playback frame received triggers sending m_playspeed.
    /// </summary>
    float m_sentspeed = 0;
    /// <summary>
    /// Remaining extra resends of the playback speed after a start or restart; the playback loop
    /// counts it down by one per received frame.
    /// </summary>
    int m_setplayspeedtimes = 0;
    /// <summary>
    /// Read each time a playback command is built, so a change takes effect on the next
    /// SetPlaybackSpeed, Pause, Continue or restart and is not sent by itself.
    /// </summary>
    public bool OnlyKeyFrame
    {
        get
        {
            return m_onlykeyframe;
        }
        set
        {
            m_onlykeyframe = value;
        }
    }

    /// <summary>
    /// State for timing live delta frames: the UTC receive time of the last key frame, the frames
    /// seen since it, and the frame count and duration of the last complete key-to-key interval.
    /// </summary>
    DateTime lastReceivedKeyTime = DateTime.MinValue;
    int cntFrames = 0;
    int cntFramesKeyToKey = 0;
    TimeSpan durationKeyToKey = new TimeSpan();

    /// <summary>
    /// Number of decoded frames dropped between delivered ones. With a value of 2, the count goes
    /// 0→1 (drop), 1→2 (drop), then resets on the third frame, which is delivered, so one frame in
    /// three reaches OnNewFrame.
    /// </summary>
    int m_ImageSamplingSkip = 0;
    int m_ImageSamplingSkipCount = 0;
    public int ImageSamplingSkip
    {
        get { return m_ImageSamplingSkip; }
        set { m_ImageSamplingSkip = value; }
    }

    /// <summary>
    /// Passed to each new VIDecodingSession, so a change only affects decoders created after it,
    /// i.e. after a stream restart.
    /// </summary>
    bool m_UseHWCodec = false;
    public bool UseHWCodec
    {
        get { return m_UseHWCodec; }
        set { m_UseHWCodec = value; }
    }

    /// <summary>
    /// Display pause: while true, playback DecodeFrame sends Pause again instead of delivering, and
    /// CallOnNewFrame does not raise a timeout disconnect.
    /// </summary>
    bool m_bPause = false;

    /// <summary>
    /// Chooses the live buffering scheme. False hands the decoder the newest frames and drops
    /// unread ones; true collects each group from key frame to key frame and spaces its timestamps
    /// evenly before release.
    /// </summary>
    bool m_EnableRecvFrmBuffering = false;
    public bool EnableRecvFrmBuffering
    {
        get { return m_EnableRecvFrmBuffering; }
        set { m_EnableRecvFrmBuffering = value; }
    }

    /// <summary>
    /// Copied into the DataRequestHeader when StartLiveStream runs, so a change needs a new live
    /// stream.
    /// </summary>
    bool m_Use2ndStream = false;
    public bool Use2ndStream
    {
        get { return m_Use2ndStream; }
        set { m_Use2ndStream = value; }
    }


    /// <summary>
    /// When true, the live loop drops delta frames after a key frame until the streaming mode
    /// changes, and DecodeFrame skips the sampling rule.
    /// </summary>
    bool m_OnlyKeyFrameLive = false;
    public bool OnlyKeyFrameLive
    {
        get { return m_OnlyKeyFrameLive; }
        set { m_OnlyKeyFrameLive = value; }
    }
    /// <summary>
    /// Upper size of the playback frame cache, enforced by CheckPlaybackFrameCacheCount. Frame
    /// stepping also pauses the stream once more than half this many frames have been cached; with
    /// 10, that happens on the 6th frame.
    /// </summary>
    public int PlaybackFrameCacheMaxNum = 10;

    /// <summary>
    /// Which end of the time-sorted cache a frame is pushed to or trimmed from.
    /// </summary>
    enum CacheEnd
    {
        Oldest = 0,
        Newest = 1,
    };

    /// <summary>
    /// Decoded playback frames sorted by ascending frameTime. Each entry owns its own AllocHGlobal
    /// copy, which is freed whenever the entry is removed. Guarded by lockObjPlaybackFrameCache.
    /// </summary>
    List<OnNewFrameInfo> PlaybackFrameCache = new List<OnNewFrameInfo>();
    /// <summary>
    /// Time of the last frame handed to OnNewFrame, or the time given to a stepping overload; frame
    /// stepping searches the cache relative to it.
    /// </summary>
    DateTime LastOnNewFrameTime = DateTime.MinValue;
    /// <summary>
    /// Time of the frame most recently pushed into the cache. Stepping compares it with
    /// LastOnNewFrameTime to decide whether the stream is already at the shown position or must
    /// restart there.
    /// </summary>
    DateTime LastCachedFrameTime = DateTime.MinValue;

    private object lockObjPlaybackFrameCache = new object();

    // PlaybackFrame Task
    private AsyncRequestObject m_asrPlaybackFrameTask = null;

    /// <summary>
    /// -1 means no cache refill is running. From 0 upward it counts frames cached during a refill,
    /// and arePlaybackFrameExtend is signalled once per cached frame for the waiting step task.
    /// </summary>
    int CntPlaybackFrameExtending = -1;
    AutoResetEvent arePlaybackFrameExtend = new AutoResetEvent(false);
    #endregion

    #region PTZ
    // Presets are per camera.
    private Dictionary<int, ArrayList> m_presets;
    /// <summary>
    /// Camera IDs of the current stream that passed the metadata check. Playback commands send it,
    /// and SetOptimumKeyFrameOnly uses its count.
    /// </summary>
    private List<int> m_cameras;

    /// <summary>
    /// How many times the playback speed is sent again after a (re)start, one send per received
    /// frame, on top of the first send.
    /// </summary>
    private const int m_setplayspeedrepeattimes = 10;
    #endregion

    #region Tasks and Cancellation Tokens
    /// <summary>
    /// Random per instance and sent as the connection token in every request header, so all
    /// requests from one object carry the same token.
    /// </summary>
    private int m_connToken = 0;

    /// <summary>
    /// Shared token for DNS, login and one-shot commands. The finalizer cancels it, and
    /// CancelGetVideoFilesMetadata cancels and replaces it. Stream requests use the tokens of their
    /// own AsyncRequestObjects instead.
    /// </summary>
    private CancellationTokenSource m_cancellationTokenSource;
    private CancellationToken m_cancellationToken;

    // To obtain the server IP address
    private Task<IPAddress> m_taskGetServerIP;

    /// <summary>
    /// Each AsyncRequestObject carries a task, its own cancellation token and, for playback, the
    /// socket; Cancel on it stops only that request.
    /// </summary>
    AsyncRequestObject m_asrServerMetadata = null;
    AsyncRequestObject m_asrLiveStream = null;
    AsyncRequestObject m_asrPlaybackStreamData = null;
    AsyncRequestObject m_asrPlaybackStreamCmd = null;
    AsyncRequestObject m_asrSurveilReceivedFrame = null;
    AsyncRequestObject m_asrCallOnNewFrame = null;
    #endregion

    #region User Credentials
    // For playback, we need a username and password to generate a selection mask.
    private string m_user;
    /// <summary>
    /// Port used for login, commands and playback; live streaming uses the metadata's DefaultPort
    /// instead.
    /// </summary>
    private string m_pass;
    private short m_port;



    // Global server playback start
    private DateTime m_playbackStart;

    // Synchronization context
    TaskScheduler m_ts;

    #endregion

    #region Winapi
    /// <summary>
    /// Win32 block copy used to duplicate decoded frames into and out of the playback cache.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CopyMemory")]
    static extern void CopyMemory(IntPtr dst, IntPtr src, Int32 size);
    #endregion

    #region 콘스트럭터, 디스트럭터
    /// <summary>
    /// The order is required: the token source must exist before the DNS task, and the DNS task
    /// must exist before the login, because every ServerRequest waits on m_taskGetServerIP. With
    /// fsync true, the constructor blocks for the DNS lookup plus up to timeout ms for the login
    /// reply.
    /// </summary>
    public VISvr(string serverURL, short port, string user, string pass, bool fsync = false, int timeout = 5000)
    {
        m_serverURL = serverURL;
        // Seeded from the low 32 bits of the current tick count.
        m_connToken = new Random((int)DateTime.Now.Ticks).Next();

        m_cancellationTokenSource = new CancellationTokenSource();
        m_cancellationToken = m_cancellationTokenSource.Token;

        // 호스트 이름(도메인)
        m_taskGetServerIP = GetServerIP(serverURL, m_cancellationToken);

        m_port = port;
        m_user = user;
        m_pass = pass;
        m_fsync = fsync;
        m_waittimeout = timeout;

        // Create receiving task, sending request, resulting in metadata

        if (!m_fsync)
        {
            m_asrServerMetadata = RetrieveServerMetadata();
        }
        else
        {
            m_metadata = RetrieveServerMetadataSync();
        }
        // FromCurrentSynchronizationContext throws InvalidOperationException when the calling
        // thread has no synchronization context; m_ts then stays null and callbacks are invoked
        // directly.
        try
        {
            m_ts = TaskScheduler.FromCurrentSynchronizationContext();
        }
        catch (Exception e)
        {
            e.ToString();
        }
    }

    /// <summary>
    /// Cancels the shared token first so pending DNS and command work stops, then stops both stream
    /// paths and their worker threads.
    /// </summary>
    ~VISvr()
    {
        if (m_cancellationTokenSource != null)
        {
            m_cancellationTokenSource.Cancel();
        }
        if (m_asrServerMetadata != null)
        {
            m_asrServerMetadata.Cancel();
        }

        StopLiveStream();
        StopPlaybackStream();
    }
    #endregion

    /// <summary>
    /// Sends a login (CC_Login with "NOLOGIN" as payload) and hands the open socket to
    /// GetServerMetadata, which reads the Server reply. The request uses asro's own token, so
    /// cancelling asro stops only the login.
    /// </summary>
    private AsyncRequestObject RetrieveServerMetadata()
    {
        AsyncRequestObject asro = new AsyncRequestObject();
        asro.task = ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CC_Login, m_user, m_pass, m_connToken, "NOLOGIN"), asro.cancellationToken, GetServerMetadata);

        return asro;
    }
    void LogMessage(object obj)
    {
        if (obj != null)
        {
        }
    }




    // 호스트 명을 IP로 변환
    private Task<IPAddress> GetServerIP(string serverURL, CancellationToken ct)
    {
        return Task.Factory.StartNew<IPAddress>(() =>
        {
            try
            {
                ct.ThrowIfCancellationRequested();

                IPAddress result = null;
                var ar = Dns.BeginGetHostAddresses(serverURL, null, null);
                var wh = ar.AsyncWaitHandle;
                try
                {
                    // WaitAny returns 0 when the lookup finished and 1 when the token was
                    // cancelled.
                    switch (WaitHandle.WaitAny(new WaitHandle[] { ar.AsyncWaitHandle, ct.WaitHandle }))
                    {
                        case 0:
                            // Keeps only the first IPv4 address picked by GetFirstIPv4 from the
                            // lookup result.
                            result = Videoinsight.LIB.VI.GetFirstIPv4(Dns.EndGetHostAddresses(ar));
                            break;
                        case 1:
                            ct.ThrowIfCancellationRequested();
                            break;
                    }
                }
                finally
                {
                    // Closing the wait handle releases its OS handle; it does not abort the
                    // lookup.
                    wh.Close();
                }
                return result;
            }
            catch (Exception ex)
            {
                return null;
            }
        }, ct);
    }

    // 소캣을 생성한다. (IpEndPoint는 IP주소와 port번호의 조합)
    private Task<Socket> ConnectToServer(IPAddress ip, short port, CancellationToken ct)
    {
        return Task.Factory.StartNew<Socket>(() =>
        {
            try
            {
                ct.ThrowIfCancellationRequested();
                Socket result = null;
                var endpoint = new IPEndPoint(ip, port);
                result = new Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                var ar = result.BeginConnect(endpoint, null, null);
                var wh = ar.AsyncWaitHandle;
                try
                {
                    switch (WaitHandle.WaitAny(new WaitHandle[] { ar.AsyncWaitHandle, ct.WaitHandle }))
                    {
                        case 0:
                            result.EndConnect(ar);
                            break;

                        case 1:
                            result.Close();
                            ct.ThrowIfCancellationRequested();
                            break;
                    }
                }
                finally
                {
                    wh.Close();
                }
                return result;
            }
            catch (Exception ex)
            {
                return null;
            }
        }, ct);
    }

    //소캣에 데이터를 넣는다.
    private Task<int> SendToServer(Socket socket, byte[] pkt, CancellationToken ct)
    {
        return Task.Factory.StartNew<int>(() =>
        {
            try
            {
                ct.ThrowIfCancellationRequested();

                int sent = 0;

                var ar = socket.BeginSend(pkt, 0, pkt.Length, SocketFlags.None, null, null);
                var wh = ar.AsyncWaitHandle;
                try
                {
                    switch (WaitHandle.WaitAny(new WaitHandle[] { ar.AsyncWaitHandle, ct.WaitHandle }))
                    {
                        case 0:
                            sent = socket.EndSend(ar);
                            break;
                        case 1:
                            socket.Close();
                            ct.ThrowIfCancellationRequested();
                            break;
                    }
                }
                finally
                {
                    wh.Close();
                }
                return sent;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }, ct);
    }




    //소캣에서 데이터를 가져온다. (expectedSize가 지정되어 있으면 그 만큼, 아니면 빌 때까지 가져온다.)
    private Byte[] ReadPktFromServer(Socket socket, CancellationToken ct, int waitMS = -1, int expectedSize = 0, bool firstWaitInfinit = false)
    {

        ct.ThrowIfCancellationRequested();
        int offset = 0;
        // The first buffer is at most 8192 bytes even for a larger expected size; for example,
        // expectedSize 20000 starts at 8192.
        int allocSize = (expectedSize == 0) ? 8192 : Math.Min(expectedSize, 8192);
        byte[] pkt = new byte[allocSize];
        int timeout = m_waittimeout;
        if (firstWaitInfinit)
        {
            timeout = System.Threading.Timeout.Infinite;
        }

        IAsyncResult ar = socket.BeginReceive(pkt, offset, pkt.Length - offset, SocketFlags.None, null, null);
        WaitHandle wh = ar.AsyncWaitHandle;
        try
        {
            while (true)
            {
                int recvStep = 0;

                // 0 means data arrived, 1 means the token was cancelled, and WaitTimeout means no
                // data arrived within the current timeout.
                switch (WaitHandle.WaitAny(new WaitHandle[] { ar.AsyncWaitHandle, ct.WaitHandle }, timeout))
                {
                    case 0:
                        recvStep = socket.EndReceive(ar);
                        wh.Close();

                        if (recvStep > 0)
                        {
                            offset += recvStep;

                            if (expectedSize != 0)
                            {
                                // expectedSize 에 도달하면 RETURN 수행한다.
                                if (offset == expectedSize)
                                {
                                    // Setting recvStep to 0 reuses the end-of-read path below to
                                    // trim and return once exactly expectedSize bytes are in.
                                    recvStep = 0;
                                }
                                else
                                {
                                    if (offset == allocSize)  // grow buffer as data arrives, never beyond expectedSize
                                    {
                                        // Each growth at most doubles the buffer and never passes
                                        // expectedSize. For 20000: 8192 →
                                        // 8192+min(8192,11808)=16384 →
                                        // 16384+min(16384,3616)=20000.
                                        Array.Resize(ref pkt, allocSize = allocSize + Math.Min(allocSize, expectedSize - allocSize));
                                    }
                                    ar = socket.BeginReceive(pkt, offset, pkt.Length - offset, SocketFlags.None, null, null);
                                    wh = ar.AsyncWaitHandle;
                                }
                            }
                            else
                            {
                                if (offset == allocSize)  // buffer size up to multiple of 8192
                                {
                                    Array.Resize(ref pkt, allocSize = allocSize + 8192);
                                }
                                ar = socket.BeginReceive(pkt, offset, pkt.Length - offset, SocketFlags.None, null, null);
                                wh = ar.AsyncWaitHandle;
                            }
                        }
                        break;
                    case 1:
                        ct.ThrowIfCancellationRequested();
                        break;
                    case WaitHandle.WaitTimeout:
                        if (expectedSize != 0)
                        {
                            // A read of a known size waits on for the rest of the packet, as a
                            // receive left pending would take later stream bytes into a buffer
                            // that is thrown away.
                            continue;
                        }
                        // For an unknown size, silence longer than the timeout ends the read with
                        // whatever has arrived, possibly nothing.
                        recvStep = 0;
                        break;
                }

                if (recvStep <= 0)
                {
                    // Trims the array to the bytes actually received; it is empty when nothing
                    // arrived before the timeout or close.
                    Array.Resize(ref pkt, offset);
                    break;
                }

                // After the first chunk, every later wait switches to waitMS;
                // GetServerPlaybackStreamCmd passes 500 so its reply read ends after half a second
                // of silence.
                timeout = waitMS;
            }
        }
        finally
        {
            wh.Close();
        }
        return pkt;
    }

    /// <summary>
    /// Sends length bytes of req in one send and waits for that send or cancellation. Cancellation
    /// closes the socket and throws. If fewer bytes are reported sent than requested, an exception
    /// is thrown, which callers either catch or let end their request task.
    /// </summary>
    private void Transmit(Socket socket, Byte[] req, int length, CancellationToken ct)
    {
        int sent = 0;
        var tx_ar = socket.BeginSend(req, 0, length, SocketFlags.None, null, null);
        var tx_wh = tx_ar.AsyncWaitHandle;
        try
        {
            switch (WaitHandle.WaitAny(new WaitHandle[] { tx_ar.AsyncWaitHandle, ct.WaitHandle }))
            {
                case 0:
                    sent = socket.EndSend(tx_ar);
                    break;
                case 1:
                    socket.Close();
                    ct.ThrowIfCancellationRequested();
                    break;
            }
        }
        finally
        {
            tx_wh.Close();
        }

        if (sent != length)
        {
            throw new Exception(String.Format("Failure sending data to server, bytes requested={0}, bytes sent={1}", req.Length, sent));
        }
    }

    /// <summary>
    /// Blocks the caller until DNS finishes. It then starts a task that connects, sends req, runs
    /// dss on the open socket and closes it. Returns null without sending when the DNS task
    /// faulted. Every exception inside the task is swallowed, so the task reports completion
    /// whether or not the request got through. Streaming callbacks pass LongRunning so their loop
    /// gets its own thread.
    /// </summary>
    private Task ServerRequest(short port, Byte[] req, CancellationToken ct, delegate_server_socket dss = null, TaskCreationOptions tco = TaskCreationOptions.None)
    {
        Task task = null;

        // Task will fault if name is not resolved.
        try
        { m_taskGetServerIP.Wait(); }
        catch (AggregateException ae)
        {
            // HostNotFound is only reported, and the request continues to the IsFaulted check
            // below. Any other socket error, or any other exception, is rethrown to the caller of
            // ServerRequest.
            foreach (var ex in ae.InnerExceptions)
            {
                if (ex is SocketException)
                {
                    var se = (SocketException)ex;
                    switch (se.SocketErrorCode)
                    {
                        case SocketError.HostNotFound:
                            LogMessage(string.Format("DNS failed to resolve: {0}", m_serverURL));
                            break;
                        default:
                            // Re thrown exception
                            throw se;
                    }
                }
                else
                {
                    // Re thrown exception
                    throw ex;
                }
            }
        }

        // Only a DNS task that did not fault creates a request task; otherwise null is returned,
        // and callers that drop the task see nothing happen.
        if (!m_taskGetServerIP.IsFaulted)
        {
            // Create TCP/IP socket used to communicate with server
            task = Task.Factory.StartNew(
                () =>
                {
                    #region Check IP is going to be successful
                    try
                    {
                        ct.ThrowIfCancellationRequested();

                        Socket s = null;

                        IPEndPoint endpoint = new IPEndPoint(m_taskGetServerIP.Result, port);
                        s = new Socket(m_taskGetServerIP.Result.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                        var ar = s.BeginConnect(endpoint, null, null);
                        var wh = ar.AsyncWaitHandle;
                        try
                        {
                            switch (WaitHandle.WaitAny(new WaitHandle[] { ar.AsyncWaitHandle, ct.WaitHandle }))
                            {
                                case 0:
                                    s.EndConnect(ar);
                                    break;

                                case 1:
                                    s.Close();
                                    ct.ThrowIfCancellationRequested();
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A connect failure is only reported here and execution continues to
                            // Transmit; on a socket that did not connect the send throws, and the
                            // outer catch ends the task.
                            TaskScheduler ts = TaskScheduler.FromCurrentSynchronizationContext();
                            LogMessage(String.Format(ex.Message + ": {0} ", m_serverURL));
                        }
                        finally
                        {
                            wh.Close();
                        }
                    #endregion
                        // The request is always sent before dss runs, so callbacks start by
                        // reading the server's reply on the same socket.
                        Transmit(s, req, req.Length, ct);

                        if (dss != null)
                            dss(s, ct);

                        // Closing after dss returns means a streaming callback's socket stays open
                        // exactly as long as its loop runs.
                        s.Close();
                    }
                    catch (Exception ex)
                    {
                    }

                },
                ct, tco, TaskScheduler.Default
                );
        }

        return task;
    }

    /// <summary>
    /// Request-reply variant: connect, send, read the whole reply with ReadPktFromServer, close,
    /// and deserialize it with VISerialization. The result is null for an empty reply or any
    /// exception, and the task is null if DNS faulted. Callers bound the wait themselves with
    /// task.Wait(WaitTimeout).
    /// </summary>
    private Task<Object> ServerRequest(short port, Byte[] req, CancellationToken ct)
    {
        Task<Object> task = null;

        // Task will fault if name is not resolved.
        try
        { m_taskGetServerIP.Wait(); }
        catch (AggregateException ae)
        {
            foreach (var ex in ae.InnerExceptions)
            {
                if (ex is SocketException)
                {
                    var se = (SocketException)ex;
                    switch (se.SocketErrorCode)
                    {
                        case SocketError.HostNotFound:
                            LogMessage(string.Format("DNS failed to resolve: {0}", m_serverURL));
                            break;
                        default:
                            // Re thrown exception
                            throw se;
                    }
                }
                else
                {
                    // Re thrown exception
                    throw ex;
                }
            }
        }

        if (!m_taskGetServerIP.IsFaulted)
        {
            // Create TCP/IP socket used to communicate with server
            task = Task.Factory.StartNew(
                () =>
                {
                    #region Check IP is going to be successful
                    try
                    {
                        ct.ThrowIfCancellationRequested();

                        Socket s = null;

                        IPEndPoint endpoint = new IPEndPoint(m_taskGetServerIP.Result, port);
                        s = new Socket(m_taskGetServerIP.Result.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                        var ar = s.BeginConnect(endpoint, null, null);
                        var wh = ar.AsyncWaitHandle;
                        try
                        {
                            switch (WaitHandle.WaitAny(new WaitHandle[] { ar.AsyncWaitHandle, ct.WaitHandle }))
                            {
                                case 0:
                                    s.EndConnect(ar);
                                    break;

                                case 1:
                                    s.Close();
                                    ct.ThrowIfCancellationRequested();
                                    break;
                            }
                        }
                        finally
                        {
                            wh.Close();
                        }
                        #endregion
                        Transmit(s, req, req.Length, ct);

                        // The default waitMS of -1 means the read after the first chunk waits
                        // until the server closes the connection.
                        Byte[] pkt = ReadPktFromServer(s, ct);

                        s.Close();

                        Object rObj = null;
                        if (pkt.Length != 0)
                        {
                            rObj = VISerialization.DeserializeObject(pkt, 0, pkt.Length);
                        }

                        return rObj;
                    }
                    catch (Exception ex)
                    {
                        return null;
                    }
                },
                ct
                );
        }

        return task;
    }

    /// <summary>
    /// Same flow as the request-reply ServerRequest but returns the raw reply bytes, or null on any
    /// exception, for callers that parse the bytes themselves.
    /// </summary>
    private Task<byte[]> ServerRequestNoDeserialize(short port, byte[] req, CancellationToken ct)
    {
        Task<byte[]> task = null;

        // Task will fault if name is not resolved.
        try
        { m_taskGetServerIP.Wait(); }
        catch (AggregateException ae)
        {
            foreach (var ex in ae.InnerExceptions)
            {
                if (ex is SocketException)
                {
                    var se = (SocketException)ex;
                    switch (se.SocketErrorCode)
                    {
                        case SocketError.HostNotFound:
                            LogMessage(string.Format("DNS failed to resolve: {0}", m_serverURL));
                            break;
                        default:
                            // Re thrown exception
                            throw se;
                    }
                }
                else
                {
                    // Re thrown exception
                    throw ex;
                }
            }
        }

        if (!m_taskGetServerIP.IsFaulted)
        {
            // Create TCP/IP socket used to communicate with server
            task = Task.Factory.StartNew(
                () =>
                {
                    #region Check IP is going to be successful
                    try
                    {
                        ct.ThrowIfCancellationRequested();

                        Socket s = null;

                        IPEndPoint endpoint = new IPEndPoint(m_taskGetServerIP.Result, port);
                        s = new Socket(m_taskGetServerIP.Result.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                        var ar = s.BeginConnect(endpoint, null, null);
                        var wh = ar.AsyncWaitHandle;
                        try
                        {
                            switch (WaitHandle.WaitAny(new WaitHandle[] { ar.AsyncWaitHandle, ct.WaitHandle }))
                            {
                                case 0:
                                    s.EndConnect(ar);
                                    break;

                                case 1:
                                    s.Close();
                                    ct.ThrowIfCancellationRequested();
                                    break;
                            }
                        }
                        finally
                        {
                            wh.Close();
                        }
                        #endregion
                        Transmit(s, req, req.Length, ct);

                        byte[] pkt = ReadPktFromServer(s, ct);

                        s.Close();

                        return pkt;
                    }
                    catch (Exception ex)
                    {
                        return null;
                    }
                },
                ct
                );
        }

        return task;
    }


    /// <summary>
    /// Blocking read of exactly size bytes with no timeout. It returns null when the peer closes
    /// early or a socket error is thrown. Size 0 gives an empty array and a negative size gives
    /// null. The buffer grows as in ReadPktFromServer, e.g. 20000 → 8192, 16384, 20000. Cancelling
    /// a stream does not interrupt this call; only data or a socket error ends it.
    /// </summary>
    public Byte[] ReceivePacket(Socket s, int size)
    {
        int index = 0;
        int recvLength = 0;
        byte[] headerBlock = (size >= 0) ? new byte[Math.Min(size, 8192)] : null;
        if (headerBlock != null)
        {
            try
            {
                while (recvLength != size)
                {
                    // The buffer grows only when full, and each growth stops at size, so the loop
                    // ends once recvLength reaches size.
                    if (index == headerBlock.Length)
                    {
                        Array.Resize(ref headerBlock, headerBlock.Length + Math.Min(headerBlock.Length, size - headerBlock.Length));
                    }
                    int rLen = s.Receive(headerBlock, index, (headerBlock.Length - index), SocketFlags.None);
                    // A zero-byte receive means the peer closed the connection, so a partial frame
                    // is discarded as null.
                    if (rLen == 0)
                    {
                        headerBlock = null;
                        break;
                    }
                    recvLength += rLen;
                    index += rLen;
                }
            }
            catch
            {
                headerBlock = null;
            }
        }
        return headerBlock;
    }
    #region Client Operations

    //GetServerLiveStream 이다.
    private void GetServerLiveStream(System.Net.Sockets.Socket s, CancellationToken ct)
    {
        AsyncRequestObject aro = new AsyncRequestObject();
        aro.task = Task.Factory.StartNew(
           () =>
           {
               try
               {
                   SurveilReceivedFrame(aro.cancellationToken, true);
               }
               catch (Exception ex)
               {
               }
           },
            aro.cancellationToken,
            TaskCreationOptions.LongRunning, TaskScheduler.Default);
        // Stored so StopLiveStream can cancel the decoder thread, which in turn cancels the
        // delivery thread it starts.
        m_asrSurveilReceivedFrame = aro;

        bool bKeyFirstInPausing = false;

        byte prevStreamModeLive = 0;

        Byte[] bytes = null;

        // Cancellation is only polled between frames, so a ReceivePacket already blocked keeps
        // running until data arrives or the socket fails.
        while (!ct.WaitHandle.WaitOne(0))
        {
            bytes = ReceivePacket(s, Marshal.SizeOf(typeof(DATA_FRAME_HEADER)));
            if (bytes != null)
            {
                // Once we receive a image packet, we can unpack it to figure out what type of drawing
                // to perform. (Note this is taken in part from the original VI_Viewer client service.)
                GCHandle hFHeader = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                DATA_FRAME_HEADER fh = (DATA_FRAME_HEADER)Marshal.PtrToStructure(hFHeader.AddrOfPinnedObject(), typeof(DATA_FRAME_HEADER));
                hFHeader.Free();

                DateTime frameTime = DateTime.UtcNow;
                if (fh.KeyFlag != (byte)VITypes.KeyFrameFlag.KNone) // Key Frame
                {
                    // The key-to-key interval is updated only when a previous key exists, time
                    // moved forward, and frames were counted since that key.
                    if (lastReceivedKeyTime != DateTime.MinValue && frameTime > lastReceivedKeyTime && cntFrames > 0)
                    {
                        durationKeyToKey = frameTime - lastReceivedKeyTime;
                        cntFramesKeyToKey = cntFrames;
                    }
                    // A negative interval would give delta frames times before their key frame, so
                    // it is reset, which turns interpolation off until the next valid interval.
                    if (durationKeyToKey.Ticks < 0)
                    {
                        durationKeyToKey = new TimeSpan();
                        cntFramesKeyToKey = 0;
                    }

                    lastReceivedKeyTime = frameTime;
                    cntFrames = 1;
                }
                else
                {
                    // Example: the last interval was 1000 ms for 30 frames. The 4th delta after a
                    // new key (cntFrames 4) gets the key time plus 1000·4/30 ≈ 133 ms.
                    if (durationKeyToKey.TotalMilliseconds > 0 && cntFramesKeyToKey > 0)
                    {
                        double duration = durationKeyToKey.TotalMilliseconds * cntFrames / cntFramesKeyToKey;
                        frameTime = lastReceivedKeyTime.AddMilliseconds(duration);
                    }
                    cntFrames++;
                }

                // TotalLength covers the header too, so the body size is TotalLength minus the
                // header size; a failed body read ends the loop through the break below.
                bytes = ReceivePacket(s, fh.TotalLength - Marshal.SizeOf(typeof(DATA_FRAME_HEADER)));

                if (DebuggingFrameRecvInterval > 0)
                {
                    swFrmRecv.Stop();
                    strFrmRecv += swFrmRecv.ElapsedMilliseconds;
                    if (fh.KeyFlag == (byte)VITypes.KeyFrameFlag.KeyFrame)
                    {
                        strFrmRecv += "*";
                    }
                    strFrmRecv += ", ";
                    cntFrmRecv++;
                    if (DebuggingFrameRecvInterval <= cntFrmRecv)
                    {
                        strFrmRecv = string.Empty;
                        cntFrmRecv = 0;
                    }
                    swFrmRecv.Restart();
                }
                if (bytes != null)
                {
                    ReceivedFrameInfo rfi = new ReceivedFrameInfo();
                    rfi.dfh = fh;
                    rfi.frame = bytes;
                    rfi.frameTime = frameTime;

                    bool modeSwitched = false;
                    // The first frame counts as a mode switch unless its StreamingMode is 0,
                    // because prevStreamModeLive starts at 0.
                    if (prevStreamModeLive != fh.StreamingMode)
                    {
                        modeSwitched = true;
                    }
                    prevStreamModeLive = fh.StreamingMode;

                    // After a key frame, delta frames are dropped by continue before they reach
                    // the buffers, until a change of streaming mode clears bKeyFirstInPausing. The
                    // result is key frames only, plus any deltas that came before the first key.
                    if (m_OnlyKeyFrameLive)
                    {
                        if (modeSwitched)
                        {
                            bKeyFirstInPausing = false;
                        }
                        if (fh.KeyFlag == (byte)VITypes.KeyFrameFlag.KNone)
                        {
                            if (bKeyFirstInPausing == true)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            bKeyFirstInPausing = true;
                        }
                    }
                    // The decoder thread drains ReadSide under the same lock, so buffer swaps and
                    // reads never overlap.
                    lock (lockObjReceivedFrame)
                    {
                        if (m_EnableRecvFrmBuffering == false)
                        {
                            // When the decoder has nothing left to read, this frame is published
                            // at once. For example, with ReadSide empty and WriteSide holding
                            // [d1], the frame is appended and the swap hands [d1, frame] to the
                            // decoder.
                            if (receivedFrame.ReadSide.Count == 0)
                            {
                                receivedFrame.WriteSide.Add(rfi);
                                receivedFrame.SwitchBuffer();
                            }
                            else
                            {
                                // Write all frames to buffer until recent 'Key' frame arrives and is added in Write-side buffer
                                if (receivedFrame.WriteSide.Count > 0 && rfi.dfh.KeyFlag != (byte)VITypes.KeyFrameFlag.KNone)
                                {
                                    // A key frame swaps the collected frames to the read side, and
                                    // SwitchBuffer clears the old read side, dropping frames the
                                    // decoder had not reached yet. The key frame then starts the
                                    // next group, so each handoff is a run that begins at a key
                                    // frame.
                                    receivedFrame.SwitchBuffer();
                                    receivedFrame.WriteSide.Add(rfi);
                                }
                                else
                                {
                                    // Writes continue until Key frame arrives and switched into Read-side buffer
                                    receivedFrame.WriteSide.Add(rfi);
                                }
                            }
                        }
                        else
                        {
                            if (rfi.dfh.KeyFlag != (byte)VITypes.KeyFrameFlag.KNone)
                            {
                                if (receivedFrame.WriteSide.Count > 0)
                                {
                                    // Respacing happens only when the group starts with an older
                                    // key frame. Example: 4 frames from a key at 0 ms, next key at
                                    // 400 ms, so t = 400 and frame ii gets 0 + 400·ii/4, giving 0,
                                    // 100, 200, 300 ms.
                                    if (receivedFrame.WriteSide[0].dfh.KeyFlag != (byte)VITypes.KeyFrameFlag.KNone)
                                    {
                                        if (receivedFrame.WriteSide[0].frameTime < rfi.frameTime)
                                        {
                                            TimeSpan t = rfi.frameTime - receivedFrame.WriteSide[0].frameTime;
                                            for (int ii = 0; ii < receivedFrame.WriteSide.Count; ii++)
                                            {
                                                double duration = t.TotalMilliseconds * ii / receivedFrame.WriteSide.Count;
                                                receivedFrame.WriteSide[ii].frameTime = receivedFrame.WriteSide[0].frameTime.AddMilliseconds(duration);
                                            }
                                        }
                                    }
                                }
                                // After respacing, the finished group goes to the decoder and this
                                // key frame starts the next group.
                                receivedFrame.SwitchBuffer();
                                receivedFrame.WriteSide.Add(rfi);
                            }
                            else
                            {
                                receivedFrame.WriteSide.Add(rfi);

                                // A group that does not start with a key frame has no later key to
                                // wait for, so it is published when the decoder is idle or has
                                // fallen 128 or more frames behind; a group that starts with a key
                                // frame is released early only on a mode switch.
                                if (receivedFrame.WriteSide.Count > 0 &&
                                    receivedFrame.WriteSide[0].dfh.KeyFlag == (byte)VITypes.KeyFrameFlag.KNone)
                                {
                                    if (0 < receivedFrame.ReadSide.Count && receivedFrame.ReadSide.Count < 128)
                                    {
                                    }
                                    else
                                    {
                                        receivedFrame.SwitchBuffer();
                                    }
                                }
                                else if (modeSwitched)
                                {
                                    receivedFrame.SwitchBuffer();
                                }
                            }
                        }
                    } //lockObjReceivedFrame
                }
                else
                {
                    break;
                }
            }
            else
            {
                break;
            }
        }

        // bytes is null only after a failed read; leaving the loop through cancellation keeps the
        // last frame's bytes and raises no event.
        if (bytes == null)
        {
            if (ct.IsCancellationRequested)
            {
                LogMessage("Live stream canceled");
            }
            else
            {
                if (OnServerDisconnect != null)
                {
                    // The event is posted to m_ts so a UI handler runs on its own thread; the
                    // empty catch keeps handler exceptions from faulting the posted task.
                    if (m_ts != null)
                    {
                        var t = Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                OnServerDisconnect(DisconnectSituation.GetServerLiveStream);
                            }
                            catch (Exception ex)
                            {
                            }
                        },
                        CancellationToken.None, TaskCreationOptions.None, m_ts);
                    }
                    else
                    {
                        OnServerDisconnect(DisconnectSituation.GetServerLiveStream);
                    }
                }
            }
        }

        // Cancelling the decoder task makes SurveilReceivedFrame close its decoders and cancel the
        // delivery thread.
        if (aro != null)
        {
            aro.Cancel();
            aro = null;
        }
    }
    #endregion

    /// <summary>
    /// Live decode: a positive result from Decode gives an image in oFrame, which is wrapped and
    /// handed to the delivery thread through the NextOnNewFrameInfo slot. The 500 ms wait on
    /// areOnNewFrameFinished paces decoding to the handler. If the handler is slower, decoding goes
    /// on and the next frame overwrites the slot before it is taken.
    /// </summary>
    private void DecodeFrame(VIDecodingSession decodingSession, DATA_FRAME_HEADER dfh, Byte[] frame, DateTime frameTime)
    {
        IntPtr oFrame = IntPtr.Zero;
        int olength = 0;
        if (decodingSession.Decode(frame, dfh.FrameWidth, dfh.FrameHeight, dfh.KeyFlag, ref oFrame, ref olength) > 0)
        {
            OnNewFrameInfo onfi = new OnNewFrameInfo();
            onfi.frame = oFrame;
            onfi.length = olength;
            onfi.width = dfh.FrameWidth;
            onfi.height = dfh.FrameHeight;
            onfi.cameraID = dfh.CameraID;
            onfi.frameTime = frameTime;

            // For Enhancement.
            if (0 < m_ImageSamplingSkip && m_OnlyKeyFrameLive == false)
            {
                if (m_ImageSamplingSkipCount < m_ImageSamplingSkip)
                {
                    m_ImageSamplingSkipCount++;
                    return;
                }
                m_ImageSamplingSkipCount = 0;
            }

            lock (lockObjOnNewFrameInfo)
            {
                NextOnNewFrameInfo = onfi;
            }
            // Reset before Set makes the following wait observe only the completion of this
            // handoff, not one left over from an earlier frame.
            areOnNewFrameFinished.Reset();
            areOnNewFrame.Set();
            areOnNewFrameFinished.WaitOne(500);
        }
    }
    //playback decodingsession 
    private void DecodeFrame(VIDecodingSession decodingSession, SPHeader_Video vh, Byte[] frame, DateTime frameTime)
    {
        IntPtr oFrame = IntPtr.Zero;
        int olength = 0;
        if (decodingSession.Decode(frame, vh.FrameWidth, vh.FrameHeight, vh.IsKey ? (byte)(1) : (byte)(0), ref oFrame, ref olength) > 0)
        {
            OnNewFrameInfo onfi = new OnNewFrameInfo();
            onfi.frame = oFrame;
            onfi.length = olength;
            onfi.width = vh.FrameWidth;
            onfi.height = vh.FrameHeight;
            onfi.cameraID = vh.CameraID;
            onfi.frameTime = frameTime;

            // For Enhancement.
            if (0 < m_ImageSamplingSkip && m_onlykeyframe == false && m_playspeed == 1.0f)
            {
                if (m_ImageSamplingSkipCount < m_ImageSamplingSkip)
                {
                    m_ImageSamplingSkipCount++;
                    return;
                }
                m_ImageSamplingSkipCount = 0;
            }

            // At speeds above 1 or below 0 the cache is emptied before each frame unless a refill
            // is running, so after fast or reverse play at most the newest frame remains, and
            // stepping refills the cache from the stream.
            if (m_playspeed > 1 || m_playspeed < 0)
            {
                // Skip filling cache after moving backward
                if (0 > CntPlaybackFrameExtending)
                {
                    ClearPlaybackFrameCache();
                }
            }
            if (0 < m_playspeed)
            {
                AddPlaybackFrameCache(onfi, CacheEnd.Newest);
                CheckPlaybackFrameCacheCount(CacheEnd.Oldest, PlaybackFrameCacheMaxNum);
            }
            else
            {
                AddPlaybackFrameCache(onfi, CacheEnd.Oldest);
                CheckPlaybackFrameCacheCount(CacheEnd.Newest, PlaybackFrameCacheMaxNum);
            }

            // Waiting for pushing at lease some frames before calling OnNewFrame(...)
            if (0 <= CntPlaybackFrameExtending)
            {
                arePlaybackFrameExtend.Set();
                CntPlaybackFrameExtending++;
                // Example with PlaybackFrameCacheMaxNum 10: 10/2 is 5, so the 6th cached frame
                // triggers Pause and ends the refill by setting the counter back to -1.
                if (PlaybackFrameCacheMaxNum / 2 < CntPlaybackFrameExtending)
                {
                    Pause();

                    CntPlaybackFrameExtending = -1;
                }
            }
            else
            {
                // pause : current 1 frame for 'OnFrame(...)'
                if (m_bPause)
                {
                    // While the display is paused, frames that still arrive are cached but not
                    // shown, and Pause is sent again in case the server kept sending.
                    Pause();
                }
                else
                {
                    lock (lockObjOnNewFrameInfo)
                    {
                        NextOnNewFrameInfo = onfi;
                    }
                    areOnNewFrameFinished.Reset();
                    areOnNewFrame.Set();
                    // Same single-slot handoff as live decode, waiting at most 500 ms for the
                    // handler.
                    areOnNewFrameFinished.WaitOne(500);
                }
            }
        }
    }

    // This is the first request when requesting server metadata
    private void GetServerMetadata(System.Net.Sockets.Socket s, CancellationToken ct)
    {
        Byte[] pkt = ReadPktFromServer(s, m_cancellationToken);

        if (pkt.Length != 0)
        {
            // Since this is equivalent to login, we're expecting a Server object
            Object o = VISerialization.DeserializeObject(pkt, 0, pkt.Length);
            if (o.GetType() == typeof(Server))
            {
                m_metadata = (Server)o;
                LogMessage(String.Format("Server metadata retrieved for: {0}", m_serverURL));
                if (OnMetadata != null)
                {
                    if (m_ts != null)
                    {
                        var t = Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                OnMetadata();
                            }
                            catch (Exception ex)
                            {
                            }
                        },
                        CancellationToken.None, TaskCreationOptions.None, m_ts);
                    }
                    else
                    {
                        OnMetadata();
                    }
                }
            }
            else
            {
                LogMessage(String.Format("Login failure for: {0}", m_serverURL));
            }
        }
        else
        {
            LogMessage(String.Format("Server closed connection: {0}", m_serverURL));
        }
    }
    // Provides the server with cameras that you want to start the live stream session 
    // with.  This task will create a thread and a new socket connection.
    public int StartLiveStream(int[] cameras)
    {
        // 먼저 start 하면 stop 을 호출해서 안에 있는 task 객체들을 정리해준당.
        StopLiveStream();
        StopPlaybackStream();

        Server dvrs = m_metadata;
        if (cameras == null)
        {
            LogMessage("StartLiveStream: No cameras selected");
            return -1;
        }
        if (dvrs == null)
        {
            LogMessage("StartLiveStream: No camera metadata");
            return -2;
        }

        //카메라 리스트를 넣어줌
        List<int> cams = new List<int>();

        foreach (int cam in cameras)
        {
            if (dvrs.Cameras.GetCameraID(cam) != null)
            {
                cams.Add(cam);
            }
            else
            {
                LogMessage(String.Format("StartLiveStream: {0} is not a valid camera", cam));
            }
        }

        if (cams.Count < 1)
        {
            return -3;
        }
        // Restarts the sampling count so the first frames of the new stream follow the skip
        // pattern from the beginning.
        m_ImageSamplingSkipCount = 0;

        // Start Live Stream

        m_cameras = cams;
        // The preset cache is reset per live session and is also what allows the two-argument
        // RecallPreset to run at all.
        m_presets = new Dictionary<int, ArrayList>();

        DataRequestHeader drh = new DataRequestHeader();
        drh.StreamingMode = (VITypes.StreamingMode)255;
        drh.CameraList = cams.ToArray();

        drh.Use2ndStream = m_Use2ndStream;

        m_asrLiveStream = new AsyncRequestObject();
        // Live data goes to the metadata's DefaultPort, not m_port. LongRunning gives the receive
        // loop its own thread for the life of the stream.
        m_asrLiveStream.task = ServerRequest((short)m_metadata.DefaultPort, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CC_LiveControl, m_user, m_pass, m_connToken, drh), m_asrLiveStream.cancellationToken, GetServerLiveStream, TaskCreationOptions.LongRunning);

        return 0;
    }

    // Stops a live stream session 
    public void StopLiveStream()
    {
        if (m_asrLiveStream != null)
        {
            m_asrLiveStream.Cancel();
            m_asrLiveStream = null;
        }

        if (m_asrSurveilReceivedFrame != null)
        {
            m_asrSurveilReceivedFrame.Cancel();
            m_asrSurveilReceivedFrame = null;
        }

        if (m_asrCallOnNewFrame != null)
        {
            m_asrCallOnNewFrame.Cancel();
            m_asrCallOnNewFrame = null;
        }
    }

    #region PTZ operation

    //////////////////////////////////////////////////////////////////////////
    private Byte[] SerializeObject(Object o)
    {
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        BinaryFormatter bf = new BinaryFormatter();
        bf.Serialize(ms, o);
        ms.Seek(0, System.IO.SeekOrigin.Begin);
        return ms.ToArray();
    }

    /// <summary>
    /// Fire-and-forget PTZ command on m_port: camera, speed and the command text go in a
    /// CmdC_Action header, and no reply is read. DNS errors other than HostNotFound are thrown to
    /// the caller.
    /// </summary>
    public void StartPTZOperation(int cameraID, string cmd, int speed)
    {
        CommonCMDHeader ccmh = new CommonCMDHeader();
        ccmh.IntParameter1 = cameraID;
        ccmh.IntParameter2 = speed;
        ccmh.IntParameter3 = 0;
        ccmh.StrParameter1 = "PTZAction";
        ccmh.StrParameter2 = cmd;
        ccmh.StrParameter3 = "";

        ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CmdC_Action, m_user, m_pass, m_connToken, ccmh), m_cancellationToken, null);
    }

    /// <summary>
    /// Blocks up to WaitTimeout for the preset list. It returns the ArrayList, or null on timeout,
    /// on a reply of another type, or on any exception from the wait.
    /// </summary>
    public ArrayList GetPTZPresets(int cameraID)
    {
        ArrayList aryPresets = null;

        CommonCMDHeader ccmh = new CommonCMDHeader();
        ccmh.IntParameter1 = cameraID;
        ccmh.IntParameter2 = 0;
        ccmh.IntParameter3 = 0;
        ccmh.StrParameter1 = "GetPresets";
        ccmh.StrParameter2 = "1";
        ccmh.StrParameter3 = "";

        Task<Object> task = ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CmdC_Action, m_user, m_pass, m_connToken, ccmh), m_cancellationToken);

        try
        {
            if (task.Wait(m_waittimeout))
            {
                if (task.Result.GetType() == typeof(ArrayList))
                {
                    aryPresets = (ArrayList)task.Result;
                }
            }
        }
        catch (Exception e)
        {
            e.ToString();
        }

        return aryPresets;
    }

    // 사용 X
    private void GetPTZPresets(Socket s, CancellationToken ct)
    {

        Byte[] pkt = ReadPktFromServer(s, ct);

        Object pObj = VISerialization.DeserializeObject(pkt, 0, pkt.Length);
        // Since this is part of GetPresets, we're expecting an ArrayList
        if (pObj.GetType() == typeof(ArrayList))
        {
        }
    }

    #endregion

    /// <summary>
    /// Asks the library whether key frames alone suit the current camera count at this speed; it is
    /// false when no stream has set m_cameras. The choice is only sent with the next playback
    /// command.
    /// </summary>
    public void SetOptimumKeyFrameOnly(float speed)
    {
        if (m_cameras != null)
        {
            m_onlykeyframe = Videoinsight.LIB.VI.SPKeyFrameOnly(m_cameras.Count, speed);
        }
        else
        {
            m_onlykeyframe = false;
        }
    }

    /// <summary>
    /// Sends ChangingPlaySpeed on the playback command socket and records it as sent. RequestObject
    /// 0 asks for all frames, which happens only at 1.0 with OnlyKeyFrame false; otherwise 1 asks
    /// for key frames. It does nothing without a command connection. Send errors, including a
    /// socket not yet stored by the command handler, are swallowed.
    /// </summary>
    public void SetPlaybackSpeed(float speed)
    {
        try
        {
            if (m_asrPlaybackStreamCmd == null)
            {
                return;
            }
            m_playspeed = speed;
            m_sentspeed = m_playspeed;

            SPCommandRequest scr = new SPCommandRequest();
            scr.CommandRequestCode = SPCommandRequestCode.ChangingPlaySpeed;
            scr.PlaySpeed = speed;
            if (m_onlykeyframe == false && m_playspeed == 1.0f)
                scr.RequestObject = 0;
            else scr.RequestObject = 1;

            Byte[] ba = VISerialization.SerializeToArray(scr);

            Byte[] sendbuf = null;
            int offset = 0;
            int sendlen = 0;

            GeneralPacker vipacker = new GeneralPacker();
            // PackData fills sendbuf and sendlen with the framed form of the serialized command
            // expected on the command connection; only sendlen bytes are sent.
            vipacker.PackData(ba, 0, ba.Length, ref sendbuf, ref offset, ref sendlen);

            // CancellationToken.None means stopping the stream cannot interrupt this send, so the
            // command is not abandoned halfway.
            Transmit(m_asrPlaybackStreamCmd.socket, sendbuf, sendlen, CancellationToken.None);
        }
        catch (Exception err)
        {
        }
    }

    /// <summary>
    /// Sends PausingSend at the current speed and then sets m_bPause, which stops DecodeFrame from
    /// delivering frames and stops CallOnNewFrame from treating the silence as a disconnect.
    /// </summary>
    public void Pause()
    {
        try
        {
            if (m_asrPlaybackStreamCmd == null)
            {
                return;
            }

            SPCommandRequest scr = new SPCommandRequest();
            scr.CommandRequestCode = SPCommandRequestCode.PausingSend;
            scr.PlaySpeed = m_playspeed;
            if (m_onlykeyframe == false && m_playspeed == 1.0f)
                scr.RequestObject = 0;
            else scr.RequestObject = 1;

            Byte[] ba = VISerialization.SerializeToArray(scr);

            Byte[] sendbuf = null;
            int offset = 0;
            int sendlen = 0;

            GeneralPacker vipacker = new GeneralPacker();
            vipacker.PackData(ba, 0, ba.Length, ref sendbuf, ref offset, ref sendlen);

            Transmit(m_asrPlaybackStreamCmd.socket, sendbuf, sendlen, CancellationToken.None);

            // pause display
            m_bPause = true;
        }
        catch (Exception err)
        {
        }
    }

    /// <summary>
    /// Restarts playback at startTime on the open command connection, using m_cameras rather than
    /// the cameras argument. With ClearPausingFlag, any cache refill is ended first (Pause, cache
    /// freed, times cleared) and the display pause is lifted. The restart is sent at speed 1.0. The
    /// requested speed is stored with m_sentspeed 0, so the playback loop sends it on the next
    /// frame and then repeats it.
    /// </summary>
    public void ReStartPlaybackStream(int[] cameras, DateTime startTime, float speed, bool ClearPausingFlag = true)
    {
        try
        {
            if (ClearPausingFlag)
            {
                // The refill is ended even when no command connection exists, so a failed restart
                // still leaves the cache empty and the step counter at -1.
                if (0 <= CntPlaybackFrameExtending)
                {
                    Pause();

                    CntPlaybackFrameExtending = -1;
                    ClearPlaybackFrameCache();
                    LastOnNewFrameTime = DateTime.MinValue;
                    LastCachedFrameTime = DateTime.MinValue;
                }
            }

            if (m_asrPlaybackStreamCmd == null)
            {
                return;
            }
            m_playspeed = speed;
            m_sentspeed = 0;
            m_setplayspeedtimes = m_setplayspeedrepeattimes;

            if (ClearPausingFlag)
            {
                m_bPause = false;
            }
            m_ImageSamplingSkipCount = 0;
            bool onlykeyframes = true;
            if (m_onlykeyframe == false && m_playspeed == 1.0f)
            {
                onlykeyframes = false;
            }

            SPCommandRequest scr = new SPCommandRequest();
            scr.CommandRequestCode = SPCommandRequestCode.RestartingStream;
            scr.PlaySpeed = 1.0f;
            SPCommandRequest_ServerControl ssc = new SPCommandRequest_ServerControl();
            ssc.StartTime = startTime;
            ssc.KeyOnly = onlykeyframes;
            ssc.CameraList = m_cameras;
            scr.RequestObject = ssc;

            Byte[] ba = VISerialization.SerializeToArray(scr);

            Byte[] sendbuf = null;
            int offset = 0;
            int sendlen = 0;

            GeneralPacker vipacker = new GeneralPacker();
            vipacker.PackData(ba, 0, ba.Length, ref sendbuf, ref offset, ref sendlen);

            Transmit(m_asrPlaybackStreamCmd.socket, sendbuf, sendlen, CancellationToken.None);
        }
        catch (Exception err)
        {
        }
    }

    /// <summary>
    /// Sends ContinuousSend at the current speed; frame stepping passes false so the display stays
    /// paused while the cache refills.
    /// </summary>
    public void Continue(bool ClearPausingFlag = true)
    {
        try
        {
            if (m_asrPlaybackStreamCmd == null)
            {
                return;
            }

            SPCommandRequest scr = new SPCommandRequest();
            scr.CommandRequestCode = SPCommandRequestCode.ContinuousSend;
            scr.PlaySpeed = m_playspeed;
            if (m_onlykeyframe == false && m_playspeed == 1.0f)
                scr.RequestObject = 0;
            else scr.RequestObject = 1;

            Byte[] ba = VISerialization.SerializeToArray(scr);

            Byte[] sendbuf = null;
            int offset = 0;
            int sendlen = 0;

            GeneralPacker vipacker = new GeneralPacker();
            vipacker.PackData(ba, 0, ba.Length, ref sendbuf, ref offset, ref sendlen);

            Transmit(m_asrPlaybackStreamCmd.socket, sendbuf, sendlen, CancellationToken.None);

            if (ClearPausingFlag)
            {
                // restart display
                m_bPause = false;
            }
        }
        catch (Exception err)
        {
        }
    }

    /// <summary>
    /// Callback on the playback command connection, opened by GetServerPlaybackStreamData after it
    /// stored the data socket. It starts the decoder thread and stores this socket for later
    /// commands. It reads the server's GeneralResponse and, if playback rights are granted, sends
    /// RestartingStream at m_playbackStart. It then reads frame records from the data socket until
    /// end of stream, an error, a quit packet or a closed socket. Finally it raises
    /// OnPlaybackReachedEnd, or OnServerDisconnect if the stream was not cancelled.
    /// </summary>
    private void GetServerPlaybackStreamCmd(System.Net.Sockets.Socket s, CancellationToken ct)
    {
        AsyncRequestObject aro = new AsyncRequestObject();
        aro.task = Task.Factory.StartNew(
           () =>
           {
               try
               {
                   SurveilReceivedFrame(aro.cancellationToken, false);
               }
               catch (Exception ex)
               {
               }
           },
            aro.cancellationToken,
            TaskCreationOptions.LongRunning, TaskScheduler.Default);
        m_asrSurveilReceivedFrame = aro;

        Dictionary<int, VIDecodingSession> instances = new Dictionary<int, VIDecodingSession>();

        DateTime lastFrametimePrev = DateTime.MinValue;

        // Stored before any reply is read, so SetPlaybackSpeed, Pause and Continue can use the
        // socket while this loop runs.
        m_asrPlaybackStreamCmd.socket = s;

        // The first chunk waits up to WaitTimeout and later chunks 500 ms, because this connection
        // stays open and would otherwise never end the read.
        Byte[] pkt = ReadPktFromServer(s, m_cancellationToken, 500);
        Object o = VISerialization.DeserializeObject(pkt, 0, pkt.Length);
        if (o.GetType() == typeof(GeneralResponse))
        {
            GeneralResponse gr = (GeneralResponse)o;
            if (gr.ResponseCode == VITypes.ResponseCodes.RC_Server_UserHasNoRights_EXP_Playback)
            {
                LogMessage("User does not have playback rights");
            }
            else
            {
                #region Server Playback Control

                // Key frames only unless the speed is exactly 1.0 and OnlyKeyFrame is false;
                // SetPlaybackSpeed and Pause follow the same rule.
                bool onlykeyframes = true;
                if (m_onlykeyframe == false && m_playspeed == 1.0f)
                {
                    onlykeyframes = false;
                }

                // 시작 시간 알려줌
                PacketInfoType et = PacketInfoType.None;
                SPCommandRequest scr = new SPCommandRequest();
                scr.CommandRequestCode = SPCommandRequestCode.RestartingStream;
                scr.PlaySpeed = 1.0f;
                SPCommandRequest_ServerControl ssc = new SPCommandRequest_ServerControl();
                ssc.StartTime = m_playbackStart;
                ssc.KeyOnly = onlykeyframes;
                ssc.CameraList = m_cameras;
                scr.RequestObject = ssc;
                Byte[] ba = VISerialization.SerializeToArray(scr);

                Byte[] sendbuf = null;
                int offset = 0;
                int sendlen = 0;

                GeneralPacker vipacker = new GeneralPacker();
                vipacker.PackData(ba, 0, ba.Length, ref sendbuf, ref offset, ref sendlen);

                Transmit(s, sendbuf, sendlen, ct);

                bool eos = false;
                while (eos == false)
                {
                    int psize = Marshal.SizeOf(typeof(PLAYER_FRAME_HEADER));
                    // Each record is a PLAYER_FRAME_HEADER, a 2-byte info type, the info block and
                    // the payload. Exact-size reads with firstWaitInfinit block until the bytes
                    // arrive, so a short result means the data socket returned no more bytes.
                    Byte[] phresponse = ReadPktFromServer(m_asrPlaybackStreamData.socket, ct, m_waittimeout, psize, true);
                    if (phresponse.Length == psize)
                    {
                        GCHandle hphresponse = GCHandle.Alloc(phresponse, GCHandleType.Pinned);
                        PLAYER_FRAME_HEADER pfh = (PLAYER_FRAME_HEADER)Marshal.PtrToStructure(hphresponse.AddrOfPinnedObject(), typeof(PLAYER_FRAME_HEADER));
                        hphresponse.Free();

                        if (pfh.infoLength != 0)
                        {
                            psize = 2;
                            byte[] infoType = ReadPktFromServer(m_asrPlaybackStreamData.socket, ct, m_waittimeout, psize, true);
                            if (infoType.Length == psize)
                            {
                                // The info type is read with BitConverter, so the two bytes are
                                // taken in the machine's byte order.
                                et = (PacketInfoType)BitConverter.ToInt16(infoType, 0);
                                Byte[] packetBuffer = null;
                                switch (et)
                                {
                                    case PacketInfoType.Header:
                                        // infoLength includes the 2-byte type already read, so the
                                        // video header is infoLength - 2 bytes.
                                        psize = pfh.infoLength - 2;
                                        byte[] frmHeader = ReadPktFromServer(m_asrPlaybackStreamData.socket, ct, m_waittimeout, psize, true);
                                        if (frmHeader.Length == psize)
                                        {
                                            hphresponse = GCHandle.Alloc(frmHeader, GCHandleType.Pinned);
                                            SPHeader_Video svh = (SPHeader_Video)Marshal.PtrToStructure(hphresponse.AddrOfPinnedObject(), typeof(SPHeader_Video));
                                            hphresponse.Free();

                                            // The payload is what remains after the fixed 10 bytes
                                            // and the info block; for example, dataLength 5000
                                            // with infoLength 40 leaves 5000 - 10 - 40 = 4950
                                            // bytes.
                                            psize = pfh.dataLength - 4 - 2 - 4 - pfh.infoLength;
                                            packetBuffer = ReadPktFromServer(m_asrPlaybackStreamData.socket, ct, m_waittimeout, psize, true);
                                            if (packetBuffer.Length == psize)
                                            {
                                                ReceivedFrameInfo rfi = new ReceivedFrameInfo();
                                                rfi.vh = svh;
                                                rfi.frame = packetBuffer;
                                                rfi.frameTime = svh.FrameTime;

                                                // Playback uses the publish-when-idle scheme: a
                                                // frame is published at once if the decoder has
                                                // nothing left to read, and otherwise it is
                                                // appended.
                                                lock (lockObjReceivedFrame)
                                                {
                                                    if (receivedFrame.ReadSide.Count == 0)
                                                    {
                                                        receivedFrame.WriteSide.Add(rfi);
                                                        receivedFrame.SwitchBuffer();
                                                    }
                                                    else
                                                    {
                                                        if (receivedFrame.WriteSide.Count > 0 && rfi.dfh.KeyFlag != (byte)VITypes.KeyFrameFlag.KNone)
                                                        {
                                                            receivedFrame.SwitchBuffer();
                                                            receivedFrame.WriteSide.Add(rfi);
                                                        }
                                                        else
                                                        {
                                                            receivedFrame.WriteSide.Add(rfi);
                                                        }
                                                    }
                                                } //lockObjReceivedFrame

                                                // Keeps the server's speed in line with m_playspeed.
                                                // A new speed is sent once, except that 1.0 is only
                                                // marked as sent because the stream starts at 1.0.
                                                // Then the same speed is sent again on pool tasks,
                                                // one per frame, until m_setplayspeedtimes reaches
                                                // 0. After that it is sent again whenever a frame's
                                                // time runs against the speed's sign. Example: speed
                                                // 2 after a restart sends on frame 1 and again on
                                                // frames 2 to 11.
                                                if (m_playspeed != m_sentspeed)
                                                {
                                                    if (m_playspeed == 1.0f)
                                                    {
                                                        m_sentspeed = m_playspeed;
                                                    }
                                                    else
                                                    {
                                                        float fsetspd = m_playspeed;
                                                        SetPlaybackSpeed(fsetspd);
                                                    }
                                                }
                                                else if (0 < m_setplayspeedtimes)
                                                {
                                                    m_setplayspeedtimes--;

                                                    var t = Task.Factory.StartNew(() =>
                                                    {
                                                        try
                                                        {
                                                            SetPlaybackSpeed(m_playspeed);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                        }
                                                    },
                                                    ct);
                                                }
                                                else
                                                {
                                                    // Example: at speed 2, a frame at 10:00:05 after one
                                                    // at 10:00:06 shows the server still moving
                                                    // backward, so the speed is sent again.
                                                    if (lastFrametimePrev != DateTime.MinValue)
                                                    {
                                                        if (0 < m_playspeed && lastFrametimePrev > svh.FrameTime)
                                                        {
                                                            LogMessage("retry SetPlaybackSpeed(" + m_playspeed.ToString() + ")");
                                                            SetPlaybackSpeed((float)m_playspeed);
                                                        }
                                                        else if (0 > m_playspeed && lastFrametimePrev < svh.FrameTime)
                                                        {
                                                            LogMessage("retry SetPlaybackSpeed(" + m_playspeed.ToString() + ")");
                                                            SetPlaybackSpeed((float)m_playspeed);
                                                        }
                                                    }
                                                }
                                                lastFrametimePrev = svh.FrameTime;
                                            }
                                            else
                                            {
                                                // playback buffering time out
                                            }
                                        }
                                        else
                                        {
                                            // playback buffering time out
                                        }
                                        break;
                                    case PacketInfoType.EssenseEos:
                                        eos = true;
                                        break;
                                    case PacketInfoType.EssenseError:
                                        eos = true;
                                        break;
                                    case PacketInfoType.VidoeInformation:
                                        // Information and period records carry nothing used here,
                                        // but their dataLength - 12 bytes are read and discarded
                                        // so the next read starts at a record header.
                                        psize = pfh.dataLength - 12;
                                        packetBuffer = ReadPktFromServer(m_asrPlaybackStreamData.socket, ct, m_waittimeout, psize, true);
                                        if (packetBuffer.Length == psize)
                                        {
                                        }
                                        break;
                                    case PacketInfoType.Quit:
                                        eos = true;
                                        break;
                                    case PacketInfoType.CompletePeriod:
                                        psize = pfh.dataLength - 12;
                                        packetBuffer = ReadPktFromServer(m_asrPlaybackStreamData.socket, ct, m_waittimeout, psize, true);
                                        if (packetBuffer.Length == psize)
                                        {
                                        }
                                        break;
                                    case PacketInfoType.QuitNoClear:
                                        eos = true;
                                        break;
                                }
                            }
                            else
                            {
                                // playback buffering time out
                            }
                        }
                        else
                        {
                            // A header with no info block is treated as end of stream.
                            eos = true;
                        }
                    }
                    else
                    {
                        // A short header read ends the loop only once the data socket reports it
                        // is no longer connected; otherwise the loop retries.
                        if (!m_asrPlaybackStreamData.socket.Connected)
                        {
                            eos = true;
                        }
                        else
                        {
                            // playback buffering time out
                        }
                    }
                }

                // et holds the info type of the last record read, so only a stream that ended on
                // EssenseEos counts as having reached the end.
                switch (et)
                {
                    case PacketInfoType.None:
                        break;
                    case PacketInfoType.EssenseEos:
                        LogMessage("Video has reached the end");
                        break;
                }

                if (et == PacketInfoType.EssenseEos)
                {
                    if (OnPlaybackReachedEnd != null)
                    {
                        if (m_ts != null)
                        {
                            var t = Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    OnPlaybackReachedEnd();
                                }
                                catch (Exception ex)
                                {
                                }
                            },
                            CancellationToken.None, TaskCreationOptions.None, m_ts);
                        }
                        else
                        {
                            OnPlaybackReachedEnd();
                        }
                    }
                }
                else if (!ct.IsCancellationRequested && OnServerDisconnect != null)
                {
                    if (m_ts != null)
                    {
                        var t = Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                OnServerDisconnect(DisconnectSituation.GetServerPlaybackStreamCmd);
                            }
                            catch (Exception ex)
                            {
                            }
                        },
                        CancellationToken.None, TaskCreationOptions.None, m_ts);
                    }
                    else
                    {
                        OnServerDisconnect(DisconnectSituation.GetServerPlaybackStreamCmd);
                    }
                }
                #endregion
            }
        }

        if (aro != null)
        {
            aro.Cancel();
            aro = null;
        }
    }
    /// <summary>
    /// Callback on the playback data connection. It stores the socket for the command loop, opens
    /// the command connection with the camera list, then blocks until its own token is cancelled.
    /// ServerRequest closes the data socket only after that, which unblocks the command loop's
    /// reads.
    /// </summary>
    private void GetServerPlaybackStreamData(Socket s, System.Threading.CancellationToken ct)
    {
        m_asrPlaybackStreamData.socket = s;

        // Send Camera IDs
        SPCommandRequest scr = new SPCommandRequest();
        scr.CommandRequestCode = SPCommandRequestCode.AddingCameraRequest;
        scr.RequestObject = m_cameras;

        m_asrPlaybackStreamCmd = new AsyncRequestObject();
        m_asrPlaybackStreamCmd.task = ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CCLS_PlayBack, m_user, m_pass, m_connToken, scr), m_asrPlaybackStreamCmd.cancellationToken, GetServerPlaybackStreamCmd, TaskCreationOptions.LongRunning);

        ct.WaitHandle.WaitOne();
    }

    /// <summary>
    /// Return codes match StartLiveStream, with 0 meaning the data request was started, not that
    /// frames are flowing. The data connection is opened with AddingCameraRequest_withKeyFrameOnly.
    /// The start time is sent later by GetServerPlaybackStreamCmd on the command connection.
    /// </summary>
    public int StartPlaybackStream(int[] cameras, DateTime startTime, float speed = 1.0f)
    {
        StopLiveStream();
        StopPlaybackStream();
        m_playbackStart = startTime;

        Server dvrs = m_metadata;
        if (cameras == null)
        {
            LogMessage("StartPlaybackStream: No cameras selected");
            return -1;
        }
        if (dvrs == null)
        {
            LogMessage("StartPlaybackStream: No camera metadata");
            return -2;
        }

        List<int> cams = new List<int>();

        foreach (int cam in cameras)
        {
            if (dvrs.Cameras.GetCameraID(cam) != null)
            {
                cams.Add(cam);
            }
            else
            {
                LogMessage(String.Format("StartPlaybackStream: {0} is not a valid camera", cam));
            }
        }

        if (cams.Count < 1)
        {
            return -3;
        }

        // Start Playback Stream
        m_cameras = cams;
        m_playspeed = speed;
        m_sentspeed = 0;
        m_setplayspeedtimes = m_setplayspeedrepeattimes;
        m_bPause = false;
        m_ImageSamplingSkipCount = 0;

        // Send Camera IDs
        SPCommandRequest scr = new SPCommandRequest();
        scr.CommandRequestCode = SPCommandRequestCode.AddingCameraRequest_withKeyFrameOnly;
        scr.PlaySpeed = 1.0f;
        scr.RequestObject = cams;

        m_asrPlaybackStreamData = new AsyncRequestObject();
        m_asrPlaybackStreamData.task = ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CCLS_PlayBack, m_user, m_pass, m_connToken, scr), m_asrPlaybackStreamData.cancellationToken, GetServerPlaybackStreamData, TaskCreationOptions.LongRunning);

        return 0;
    }
    // 시간 이동 등에 사용
    private void StartPlaybackStream_forFrameOperation(List<int> cams, DateTime startTime, float speed = 1.0f)
    {
        StopLiveStream();
        StopPlaybackStreamSub();
        m_playbackStart = startTime;

        if (0 < cams.Count)
        {
            // Start Playback Stream
            m_cameras = cams;
            m_playspeed = speed;
            m_sentspeed = 0;
            m_setplayspeedtimes = m_setplayspeedrepeattimes;
            m_ImageSamplingSkipCount = 0;

            // Send Camera IDs
            SPCommandRequest scr = new SPCommandRequest();
            scr.CommandRequestCode = SPCommandRequestCode.AddingCameraRequest_withKeyFrameOnly;
            scr.PlaySpeed = 1.0f;
            scr.RequestObject = cams;

            m_asrPlaybackStreamData = new AsyncRequestObject();
            m_asrPlaybackStreamData.task = ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CCLS_PlayBack, m_user, m_pass, m_connToken, scr), m_asrPlaybackStreamData.cancellationToken, GetServerPlaybackStreamData, TaskCreationOptions.LongRunning);
        }
    }
    /// <summary>
    /// Full stop: closes the playback connections and threads, cancels a running step task, lifts
    /// the display pause, frees every cached frame and resets the step state.
    /// </summary>
    public void StopPlaybackStream()
    {
        StopPlaybackStreamSub();

        if (m_asrPlaybackFrameTask != null)
        {
            m_asrPlaybackFrameTask.Cancel();
            m_asrPlaybackFrameTask = null;
        }

        //<フレーム単位の移動操作に対応>
        m_bPause = false;
        ClearPlaybackFrameCache();
        LastOnNewFrameTime = DateTime.MinValue;
        LastCachedFrameTime = DateTime.MinValue;
        CntPlaybackFrameExtending = -1;
        //</フレーム単位の移動操作に対応>
    }
    /// <summary>
    /// Cancelling the data request unblocks GetServerPlaybackStreamData so its socket closes, which
    /// ends the command loop's reads; the decoder and delivery threads are cancelled directly.
    /// </summary>
    private void StopPlaybackStreamSub()
    {
        if (m_asrPlaybackStreamData != null)
        {
            m_asrPlaybackStreamData.Cancel();
            m_asrPlaybackStreamData = null;
        }

        if (m_asrPlaybackStreamCmd != null)
        {
            m_asrPlaybackStreamCmd.Cancel();
            m_asrPlaybackStreamCmd = null;
        }

        if (m_asrSurveilReceivedFrame != null)
        {
            m_asrSurveilReceivedFrame.Cancel();
            m_asrSurveilReceivedFrame = null;
        }

        if (m_asrCallOnNewFrame != null)
        {
            m_asrCallOnNewFrame.Cancel();
            m_asrCallOnNewFrame = null;
        }
    }

    /// <summary>
    /// Works only after StartLiveStream has created m_presets. The camera's preset list is fetched
    /// once, blocking up to WaitTimeout, and kept only if the fetch succeeded, so a failure is
    /// retried on the next call. The recall command is sent for the first preset with a matching
    /// ID, and nothing is sent when none matches.
    /// </summary>
    public void RecallPreset(int cameraID, int presetID)
    {
        if (m_presets != null)
        {
            ArrayList aryPresets = null;

            // Presets are per camera ID. We only retrieve camera presets
            // once. 
            if (!m_presets.ContainsKey(cameraID))
            {
                aryPresets = GetPTZPresets(cameraID);
                if (aryPresets != null)
                {
                    m_presets.Add(cameraID, aryPresets);
                }
            }
            else
            {
                aryPresets = m_presets[cameraID];
            }

            if (aryPresets != null)
            {
                foreach (IPCPreset preset in aryPresets)
                {
                    if (preset.PresetID == presetID)
                    {
                        CommonCMDHeader ccmh = new CommonCMDHeader();
                        ccmh.IntParameter1 = cameraID;
                        ccmh.IntParameter2 = 50;
                        ccmh.IntParameter3 = 0;
                        ccmh.StrParameter1 = "RecallPreset";
                        ccmh.StrParameter2 = preset.PresetID.ToString();
                        ccmh.StrParameter3 = preset.PresetName;

                        ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CmdC_Action, m_user, m_pass, m_connToken, ccmh), m_cancellationToken, null);

                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends the recall without checking that the preset exists; the server gets the ID and name as
    /// given.
    /// </summary>
    public void RecallPreset(int cameraID, int presetID, string presetName)
    {
        CommonCMDHeader ccmh = new CommonCMDHeader();
        ccmh.IntParameter1 = cameraID;
        ccmh.IntParameter2 = 0;
        ccmh.IntParameter3 = 0;
        ccmh.StrParameter1 = "RecallPreset";
        ccmh.StrParameter2 = presetID.ToString();
        ccmh.StrParameter3 = presetName;

        ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CmdC_Action, m_user, m_pass, m_connToken, ccmh), m_cancellationToken, null);
    }

    /// <summary>
    /// Fire-and-forget delete of the named preset; no reply is read.
    /// </summary>
    public void DeletePreset(int cameraID, int presetID, string presetName)
    {
        CommonCMDHeader ccmh = new CommonCMDHeader();
        ccmh.IntParameter1 = cameraID;
        ccmh.IntParameter2 = 0;
        ccmh.IntParameter3 = 0;
        ccmh.StrParameter1 = "DeletePreset";
        ccmh.StrParameter2 = presetID.ToString();
        ccmh.StrParameter3 = presetName;

        ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CmdC_Action, m_user, m_pass, m_connToken, ccmh), m_cancellationToken, null);
    }

    /// <summary>
    /// Fire-and-forget command that stores a preset under the given ID and name; no reply is read.
    /// </summary>
    public void SetPreset(int cameraID, int presetID, string presetName)
    {
        CommonCMDHeader ccmh = new CommonCMDHeader();
        ccmh.IntParameter1 = cameraID;
        ccmh.IntParameter2 = 0;
        ccmh.IntParameter3 = 0;
        ccmh.StrParameter1 = "SetPreset";
        ccmh.StrParameter2 = presetID.ToString();
        ccmh.StrParameter3 = presetName;

        ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CmdC_Action, m_user, m_pass, m_connToken, ccmh), m_cancellationToken, null);
    }



    #region Frame Export

    /// <summary>
    /// Two blocking round trips, each up to WaitTimeout. First the span of video files covering the
    /// time range is asked for as XML, then GetVideoFiles fetches the file rows between its first
    /// and last file. Returns null if either step fails. Invalid date parts make the DateTime
    /// constructor throw ArgumentOutOfRangeException to the caller.
    /// </summary>
    public DataTable GetVideoFilesMetadata(
        int cameraID,
        int startYear,
        int startMonth,
        int startDay,
        int startHour,
        int startMinute,
        int startSecond,
        int endYear,
        int endMonth,
        int endDay,
        int endHour,
        int endMinute,
        int endSecond)
    {
        DataTable dt = null;
        CommandChannel.VideoSpan ret = null;
        CommonCMDHeader cmdHeader = new CommonCMDHeader();
        cmdHeader.IntParameter1 = 0;
        cmdHeader.IntParameter2 = cameraID;
        cmdHeader.IntParameter3 = 0;
        DateTime startTime = new DateTime(startYear,
                startMonth,
                startDay,
                startHour,
                startMinute,
                startSecond);

        DateTime endTime = new DateTime(
                endYear,
                endMonth,
                endDay,
                endHour,
                endMinute,
                endSecond);

        // Times travel as DateTime.ToBinary values written as decimal text; the kind is
        // Unspecified because the DateTimes were built from parts.
        cmdHeader.StrParameter1 = startTime.ToBinary().ToString();
        cmdHeader.StrParameter2 = endTime.ToBinary().ToString();
        cmdHeader.StrParameter3 = "";

        XmlSerializer s = new XmlSerializer(typeof(CommandChannel.VideoSpan));

        Task<object> task = ServerRequestXML(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.Debug_DVRCacheFramePlaybackVideoFileInfoFrom_DATETIME, m_user, m_pass, m_connToken, cmdHeader), m_cancellationToken, s);

        try
        {
            if (task.Wait(m_waittimeout))
            {
                if (task.Result.GetType() == typeof(CommandChannel.VideoSpan))
                {
                    ret = (CommandChannel.VideoSpan)task.Result;
                }
            }
        }
        catch (Exception e)
        {
        }

        if (ret != null)
        {
            dt = GetVideoFiles(ret.StartingFile, ret.EndingFile);
        }

        return dt;
    }

    // Quotes a value for a SQL string literal that is carried inside the SOAP body.
    private static string EscapeSqlLiteral(string value)
    {
        if (value == null)
            return "";
        return System.Security.SecurityElement.Escape(value.Replace("'", "''"));
    }

    private DataTable GetVideoFiles(string StartingFile, string EndingFile)
    {
        DataTable dt = null;
        DataSet ret = null;

        CommonCMDHeader cmdHeader = new CommonCMDHeader();
        cmdHeader.IntParameter1 = 0;
        cmdHeader.IntParameter2 = 0;
        cmdHeader.IntParameter3 = 0;

        // The query is already XML-escaped (&apos;, &gt;, &lt;) because SetRequestHeaderObjSOAP
        // inserts StrParameter1 into the envelope as is. It selects the starting file's camera and
        // the FileID range from the starting to the ending file, ordered by StartTime.
        string query = string.Format("SELECT * FROM dbo.videofiles WHERE CameraID = (SELECT CameraID FROM dbo.VideoFiles WHERE FileName = &apos;{0}&apos;) AND FileID &gt;= (SELECT FileID FROM dbo.VideoFiles WHERE FileName = &apos;{1}&apos;) AND FileID &lt;= (SELECT FileID FROM dbo.VideoFiles WHERE FileName = &apos;{2}&apos;) ORDER BY StartTime", EscapeSqlLiteral(StartingFile), EscapeSqlLiteral(StartingFile), EscapeSqlLiteral(EndingFile));
        cmdHeader.StrParameter1 = query;
        cmdHeader.StrParameter2 = "";
        cmdHeader.StrParameter3 = "";

        XmlSerializer s = new XmlSerializer(typeof(DataSet));

        // SQL requests go through the SOAP header with the ContolCenter client type; the reply is
        // an XML-serialized DataSet.
        Task<object> task = ServerRequestSOAP(m_port, SetRequestHeaderObjSOAP(VITypes.ClientType.ContolCenter, VITypes.CommandCodes.COC_DVRCachedFrameExport_RequestSQLWithResponse, m_user, m_pass, m_connToken, cmdHeader), m_cancellationToken, s);

        try
        {
            if (task.Wait(m_waittimeout))
            {
                if (task.Result.GetType() == typeof(DataSet))
                {
                    ret = (DataSet)task.Result;
                }
            }
        }
        catch (Exception e)
        {
        }

        if (ret != null)
        {
            if (ret.Tables.Count > 0)
            {
                dt = ret.Tables[0];
            }
        }
        return dt;
    }


    /// <summary>
    /// Same connect, send and read flow as ServerRequest, but the reply is deserialized with the
    /// given XmlSerializer. Any exception, malformed XML included, gives null.
    /// </summary>
    private Task<Object> ServerRequestXML(short port, Byte[] req, CancellationToken ct, XmlSerializer sl)
    {
        Task<object> task = null;

        // Task will fault if name is not resolved.
        try
        { m_taskGetServerIP.Wait(); }
        catch (AggregateException ae)
        {
            foreach (var ex in ae.InnerExceptions)
            {
                if (ex is SocketException)
                {
                    var se = (SocketException)ex;
                    switch (se.SocketErrorCode)
                    {
                        case SocketError.HostNotFound:
                            LogMessage(string.Format("DNS failed to resolve: {0}", m_serverURL));
                            break;
                        default:
                            // Re thrown exception
                            throw se;
                    }
                }
                else
                {
                    // Re thrown exception
                    throw ex;
                }
            }
        }

        if (!m_taskGetServerIP.IsFaulted)
        {
            // Create TCP/IP socket used to communicate with server
            task = Task.Factory.StartNew(() =>
            {
                #region Check IP is going to be successful
                try
                {
                    ct.ThrowIfCancellationRequested();

                    Socket s = null;

                    IPEndPoint endpoint = new IPEndPoint(m_taskGetServerIP.Result, port);
                    s = new Socket(m_taskGetServerIP.Result.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    var ar = s.BeginConnect(endpoint, null, null);
                    var wh = ar.AsyncWaitHandle;
                    try
                    {
                        switch (WaitHandle.WaitAny(new WaitHandle[] { ar.AsyncWaitHandle, ct.WaitHandle }))
                        {
                            case 0:
                                s.EndConnect(ar);
                                break;

                            case 1:
                                s.Close();
                                ct.ThrowIfCancellationRequested();
                                break;
                        }
                    }
                    finally
                    {
                        wh.Close();
                    }
                    #endregion
                    Transmit(s, req, req.Length, ct);

                    Byte[] pkt = ReadPktFromServer(s, ct);

                    s.Close();

                    System.IO.Stream xstream = new System.IO.MemoryStream(pkt);

                    return sl.Deserialize(xstream);

                }
                catch (Exception ex)
                {
                    return null;
                }
            }, ct);
        }

        return task;
    }

    /// <summary>
    /// Same flow as ServerRequestXML; callers pair it with a request built by
    /// SetRequestHeaderObjSOAP.
    /// </summary>
    private Task<Object> ServerRequestSOAP(short port, Byte[] req, CancellationToken ct, XmlSerializer sl)
    {
        Task<object> task = null;

        // Task will fault if name is not resolved.
        try
        { m_taskGetServerIP.Wait(); }
        catch (AggregateException ae)
        {
            foreach (var ex in ae.InnerExceptions)
            {
                if (ex is SocketException)
                {
                    var se = (SocketException)ex;
                    switch (se.SocketErrorCode)
                    {
                        case SocketError.HostNotFound:
                            LogMessage(string.Format("DNS failed to resolve: {0}", m_serverURL));
                            break;
                        default:
                            // Re thrown exception
                            throw se;
                    }
                }
                else
                {
                    // Re thrown exception
                    throw ex;
                }
            }
        }

        if (!m_taskGetServerIP.IsFaulted)
        {
            // Create TCP/IP socket used to communicate with server
            task = Task.Factory.StartNew(() =>
            {
                #region Check IP is going to be successful
                try
                {
                    ct.ThrowIfCancellationRequested();

                    Socket s = null;

                    IPEndPoint endpoint = new IPEndPoint(m_taskGetServerIP.Result, port);
                    s = new Socket(m_taskGetServerIP.Result.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    var ar = s.BeginConnect(endpoint, null, null);
                    var wh = ar.AsyncWaitHandle;
                    try
                    {
                        switch (WaitHandle.WaitAny(new WaitHandle[] { ar.AsyncWaitHandle, ct.WaitHandle }))
                        {
                            case 0:
                                s.EndConnect(ar);
                                break;

                            case 1:
                                s.Close();
                                ct.ThrowIfCancellationRequested();
                                break;
                        }
                    }
                    finally
                    {
                        wh.Close();
                    }
                    #endregion
                    Transmit(s, req, req.Length, ct);

                    Byte[] pkt = ReadPktFromServer(s, ct);

                    s.Close();

                    System.IO.Stream xstream = new System.IO.MemoryStream(pkt);

                    return sl.Deserialize(xstream);

                }
                catch (Exception ex)
                {
                    return null;
                }
            }, ct);
        }

        return task;
    }

    /// <summary>
    /// Builds a SOAP envelope with a ClientRequestHeader and a CommonCMDHeader linked by the ref-4
    /// href. User and password are XML-escaped, but the StrParameter values are inserted as given,
    /// so callers must escape them. The text is ASCII-encoded, so non-ASCII characters become '?'.
    /// The frame is one client-type byte, then a little-endian length that counts the body plus its
    /// own 4 bytes, then the body. A 1000-byte body gives length 1004, bytes EC 03 00 00, in a
    /// 1005-byte array.
    /// </summary>
    public Byte[] SetRequestHeaderObjSOAP(VITypes.ClientType cltype, VITypes.CommandCodes cmdcode, string user, string pass, int connToken, CommonCMDHeader cmdHeader)
    {
        string soap = "";
        soap = @"<SOAP-ENV:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:SOAP-ENC=""http://schemas.xmlsoap.org/soap/encoding/"" xmlns:SOAP-ENV=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:clr=""http://schemas.microsoft.com/soap/encoding/clr/1.0"" SOAP-ENV:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"">" + "\r\n";
        soap += " <SOAP-ENV:Body>" + "\r\n";
        soap += @" <a1:ClientRequestHeader id=""ref-1"" xmlns:a1=""http://schemas.microsoft.com/clr/nsassem/Videoinsight.LIB/Videoinsight.LIB%2C%20Version%3D4.0.0.0%2C%20Culture%3Dneutral%2C%20PublicKeyToken%3Dnull"">" + "\r\n";
        soap += @" <CommandCode xsi:type=""a2:CommandCodes"" xmlns:a2=""http://schemas.microsoft.com/clr/nsassem/Videoinsight.LIB.VITypes/Videoinsight.LIB%2C%20Version%3D4.0.0.0%2C%20Culture%3Dneutral%2C%20PublicKeyToken%3Dnull"">";
        soap += cmdcode.ToString() + "</CommandCode>" + "<UID id=\"ref-3\">";

        if (!string.IsNullOrEmpty(user))
            soap += System.Security.SecurityElement.Escape(user);

        soap += "</UID><PWD>";

        if (!string.IsNullOrEmpty(pass))
            soap += System.Security.SecurityElement.Escape(pass);

        soap += "</PWD>" + "\r\n";

        soap += "<CookieID>" + connToken.ToString();
        soap += "</CookieID>" + "\r\n";

        soap += "<CTKs>" + "0";
        soap += "</CTKs>" + "\r\n";

        soap += @"<m_obj href=""#ref-4"" />" + "\r\n";
        soap += "</a1:ClientRequestHeader>" + "\r\n";

        soap += @"<a1:CommonCMDHeader id=""ref-4"" xmlns:a1=""http://schemas.microsoft.com/clr/nsassem/Videoinsight.LIB/Videoinsight.LIB%2C%20Version%3D4.0.0.0%2C%20Culture%3Dneutral%2C%20PublicKeyToken%3Dnull"">" + "\r\n";

        //IntParameter1
        soap += "<IntParameter1>" + cmdHeader.IntParameter1.ToString();
        soap += "</IntParameter1>" + "\r\n";

        //IntParameter2
        soap += "<IntParameter2>" + cmdHeader.IntParameter2.ToString();
        soap += "</IntParameter2>" + "\r\n";

        //IntParameter3
        soap += "<IntParameter3>" + cmdHeader.IntParameter3.ToString();
        soap += "</IntParameter3>" + "\r\n";

        //StrParameter1
        soap += "<StrParameter1 id=\"ref-5\"";
        // An empty parameter is written as a self-closing element, keeping its id so the reference
        // numbering stays the same.
        if (string.IsNullOrEmpty(cmdHeader.StrParameter1))
        {
            soap += " />" + "\r\n";
        }
        else
        {
            soap += ">" + cmdHeader.StrParameter1 + "</StrParameter1>" + "\r\n";
        }

        //StrParameter2
        soap += "<StrParameter2 id=\"ref-6\"";
        if (string.IsNullOrEmpty(cmdHeader.StrParameter2))
        {
            soap += " />" + "\r\n";
        }
        else
        {
            soap += ">" + cmdHeader.StrParameter2 + "</StrParameter2>" + "\r\n";
        }

        //StrParameter3
        soap += "<StrParameter3 id=\"ref-7\"";
        if (string.IsNullOrEmpty(cmdHeader.StrParameter3))
        {
            soap += " />" + "\r\n";
        }
        else
        {
            soap += ">" + cmdHeader.StrParameter3 + "</StrParameter3>" + "\r\n";
        }

        soap += @"</a1:CommonCMDHeader>" + "\r\n";
        soap += "</SOAP-ENV:Body>" + "\r\n";
        soap += @"</SOAP-ENV:Envelope>" + "\r\n";

        Byte[] b = System.Text.Encoding.ASCII.GetBytes(soap);
        Byte[] hbytes = new byte[b.Length + 1 + 4];
        hbytes[0] = (Byte)cltype;

        int length = b.Length + 4;
        hbytes[1] = (Byte)(length & 0xFF);
        hbytes[2] = (Byte)((length & 0xFF00) >> 8);
        hbytes[3] = (Byte)((length & 0xFF0000) >> 16);
        // The long mask keeps the top-byte extraction free of int sign problems.
        hbytes[4] = (Byte)((length & 0xFF000000L) >> 24);

        Array.Copy(b, 0, hbytes, 5, b.Length);
        return hbytes;
    }

    /// <summary>
    /// Cancels the shared token, which stops every request that uses it, not only file queries, and
    /// installs a fresh one. Tasks already started keep the cancelled token.
    /// </summary>
    public void CancelGetVideoFilesMetadata()
    {
        // Cancel task. Rethink how this should operate.
        if (m_cancellationTokenSource != null)
        {
            m_cancellationTokenSource.Cancel();
            m_cancellationTokenSource = new CancellationTokenSource();
            m_cancellationToken = m_cancellationTokenSource.Token;
        }
    }

    #endregion

    /// <summary>
    /// Asks the server over SOAP for its information with empty parameters. On success the result
    /// is also cached in m_svrinfo; timeouts and failures return null and keep the previous value.
    /// </summary>
    public ServerInformation GetServerInformation()
    {
        ServerInformation ret = null;
        CommonCMDHeader cmdHeader = new CommonCMDHeader();
        cmdHeader.IntParameter1 = 0;
        cmdHeader.IntParameter2 = 0;
        cmdHeader.IntParameter3 = 0;
        cmdHeader.StrParameter1 = "";
        cmdHeader.StrParameter2 = "";
        cmdHeader.StrParameter3 = "";

        XmlSerializer s = new XmlSerializer(typeof(ServerInformation));
        Task<object> task = ServerRequestSOAP(m_port, SetRequestHeaderObjSOAP(VITypes.ClientType.ContolCenter, VITypes.CommandCodes.COC_Server_CheckResponseSoftware, m_user, m_pass, m_connToken, cmdHeader), m_cancellationToken, s);

        try
        {
            if (task.Wait(m_waittimeout))
            {
                if (task.Result.GetType() == typeof(ServerInformation))
                {
                    ret = (ServerInformation)task.Result;
                }
            }
        }
        catch (Exception e)
        {
        }

        if (ret != null)
        {
            m_svrinfo = ret;
        }
        return ret;
    }

    //camera meta
    #region GetCamerasMetadataEx, AddCamera
    public Dictionary<int, CameraInformation> GeCamerasMetadataEx()
    {
        CameraInformation[] ret = null;
        CommonCMDHeader cmdHeader = new CommonCMDHeader();
        cmdHeader.IntParameter1 = 0;
        cmdHeader.IntParameter2 = 0;
        cmdHeader.IntParameter3 = 0;
        cmdHeader.StrParameter1 = "";
        cmdHeader.StrParameter2 = "";
        cmdHeader.StrParameter3 = "";

        XmlSerializer s = new XmlSerializer(typeof(CameraInformation[]));
        Task<object> task = ServerRequestSOAP(m_port, SetRequestHeaderObjSOAP(VITypes.ClientType.ContolCenter, VITypes.CommandCodes.COC_Camera_GetCameraInformations, m_user, m_pass, m_connToken, cmdHeader), m_cancellationToken, s);

        try
        {
            if (task.Wait(m_waittimeout))
            {
                if (task.Result.GetType() == typeof(CameraInformation[]))
                {
                    ret = (CameraInformation[])task.Result;
                }
            }
        }
        catch (Exception e)
        {
        }

        if (ret != null)
        {
            for (int i = 0; i < ret.Length; ++i)
            {
                AddCamera(ret[i].ID, ret[i]);
            }
        }

        return _cameraInfo;
    }

    /// <summary>
    /// Camera information keyed by ID, shared by reference through CameraInfo and updated without a
    /// lock.
    /// </summary>
    Dictionary<int, CameraInformation> _cameraInfo = new Dictionary<int, CameraInformation>();

    public Dictionary<int, CameraInformation> CameraInfo
    {
        get { return _cameraInfo; }
    }

    private void AddCamera(int id, CameraInformation info)
    {
        if (_cameraInfo.ContainsKey(id))
        {
            _cameraInfo[id] = info;
        }
        else
        {
            _cameraInfo.Add(id, info);
        }
    }
    #endregion

    /// <summary>
    /// Queries camera IDs and numbers for serverID and writes cameraNumber into cameras already in
    /// _cameraInfo; rows for unknown IDs are ignored. It returns false only when the wait throws,
    /// and true after a timeout or an empty result. A non-numeric value makes int.Parse throw to
    /// the caller.
    /// </summary>
    public bool GetCamerasMetadataChnl(long serverID)
    {
        DataTable dt = null;
        DataSet ret = null;

        CommonCMDHeader cmdHeader = new CommonCMDHeader();
        cmdHeader.IntParameter1 = 0;
        cmdHeader.IntParameter2 = 0;
        cmdHeader.IntParameter3 = 0;

        // serverID is a long formatted as digits, so the query text holds only a number in that
        // position.
        string query = string.Format(@"SELECT CameraID, CameraNumber FROM dbo.Cameras WHERE serverID={0}", serverID);
        cmdHeader.StrParameter1 = query;
        cmdHeader.StrParameter2 = "";
        cmdHeader.StrParameter3 = "";

        XmlSerializer s = new XmlSerializer(typeof(DataSet));

        Task<object> task = ServerRequestSOAP(m_port, SetRequestHeaderObjSOAP(VITypes.ClientType.ContolCenter, VITypes.CommandCodes.COC_DVRCachedFrameExport_RequestSQLWithResponse, m_user, m_pass, m_connToken, cmdHeader), m_cancellationToken, s);

        try
        {
            if (task.Wait(m_waittimeout))
            {
                if (task.Result.GetType() == typeof(DataSet))
                {
                    ret = (DataSet)task.Result;
                }
            }
        }
        catch (Exception e)
        {
            return false;
        }

        if (ret != null)
        {
            if (ret.Tables.Count > 0)
            {
                dt = ret.Tables[0];
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        int id = int.Parse(dr["CameraID"].ToString());
                        int camNumber = int.Parse(dr["CameraNumber"].ToString());

                        if (_cameraInfo.ContainsKey(id))
                        {
                            _cameraInfo[id].cameraNumber = camNumber;
                        }
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Returns false for a camera ID of 0 or less, an empty range (sTime &gt;= eTime) or no file
    /// name. Empty credentials, address or port fall back to this connection's values. A running
    /// download is stopped first. If the clip covers no files it is stopped and false is returned;
    /// otherwise a DownloadCheck thread watches it and true is returned.
    /// </summary>
    public bool StartDownload(int cameraID, string userName, string passWord, string ipAddress, int port, DateTime sTime, DateTime eTime, string DstFullFileName, long UID = 0, bool bForceJPG = false, bool bTimeStampWaterMark = false)
    {
        try
        {
            string strUID = userName;
            string strPWD = passWord;
            string strIP = ipAddress;
            int nPORT = port;

            if (cameraID <= 0) return false;
            if (string.IsNullOrEmpty(strUID)) strUID = m_user;
            if (string.IsNullOrEmpty(strPWD)) strPWD = m_pass;
            if (string.IsNullOrEmpty(strIP)) strIP = m_serverURL;
            if (nPORT <= 0) nPORT = m_port;
            if (sTime >= eTime) return false;
            if (string.IsNullOrEmpty(DstFullFileName)) return false;

            if (m_download != null)
            {
                StopDownload();
            }

            m_download = new clsVIDownload(cameraID, strUID, strPWD, UID, strIP, nPORT, sTime, eTime, DstFullFileName, bForceJPG, bTimeStampWaterMark);

            m_download.StartClipping();
            m_IsStartClipping = true;
            m_IsDownloadDone = false;

            if (!m_download.IsFiles())
            {
                m_IsStartClipping = false;
                StopDownload();
                return false;
            }

            new Thread(new ThreadStart(DownloadCheck)).Start();

        }
        catch (Exception)
        {
            if (m_download != null)
            {
                StopDownload();
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Only sets the done flag; the DownloadCheck thread then leaves its loop and calls
    /// StopDownload, which terminates the clip if it is still running.
    /// </summary>
    public void CancelDownload()
    {
        m_IsDownloadDone = true;
    }
    /// <summary>
    /// Terminates clipping only while it is still marked as running, so a finished download is just
    /// closed; all exceptions are swallowed.
    /// </summary>
    private void StopDownload()
    {
        try
        {
            if (m_download != null)
            {
                if (m_IsStartClipping)
                {
                    m_download.TerminateClipping();
                    m_IsStartClipping = false;
                }
                m_download.Close();
                m_download = null;
                m_IsDownloadDone = false;
            }
        }
        catch (Exception)
        { }
    }
    /// <summary>
    /// Polls every 100 ms until progress reaches 100 or CancelDownload sets the flag, then releases
    /// the download.
    /// </summary>
    private void DownloadCheck()
    {
        try
        {
            if (m_download != null)
            {
                if (m_IsStartClipping)
                {
                    while (!m_IsDownloadDone)
                    {
                        if (m_download.Progress == 100)
                        {
                            m_IsStartClipping = false;
                            m_IsDownloadDone = true;
                        }
                        Thread.Sleep(100);
                    }
                    StopDownload();
                }
            }
        }
        catch (Exception)
        { }
    }

    /// <summary>
    /// Synchronous login used when fsync is set. It blocks up to WaitTimeout and returns the Server
    /// or null. OnMetadata is not raised on this path.
    /// </summary>
    private Server RetrieveServerMetadataSync()
    {
        Server retServerMetaData = null;

        Task<Object> task = ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.CC_Login, m_user, m_pass, m_connToken, "NOLOGIN"), m_cancellationToken);
        try
        {
            if (task.Wait(m_waittimeout))
            {
                if (task.Result.GetType() == typeof(Server))
                {
                    retServerMetaData = (Server)task.Result;
                }
            }
        }
        catch (Exception e)
        {
        }

        return retServerMetaData;
    }

    /// <summary>
    /// One received frame: dfh is filled for live frames and vh for playback frames, and frameTime
    /// is the time used for delivery.
    /// </summary>
    public class ReceivedFrameInfo
    {
        public DATA_FRAME_HEADER dfh;     // for Live Stream
        public SPHeader_Video vh;    // for Playback Stream
        public Byte[] frame;
        public DateTime frameTime;
    };
    /// <summary>
    /// Two frame lists whose roles swap: the receive loop appends to WriteSide and the decoder
    /// drains ReadSide. It has no locking of its own; every caller holds lockObjReceivedFrame.
    /// </summary>
    class DoubleBuffer
    {
        private List<ReceivedFrameInfo>[] buffers = new List<ReceivedFrameInfo>[] { new List<ReceivedFrameInfo>(), new List<ReceivedFrameInfo>() };
        private int writable = 0;
        /// <summary>
        /// The other index of the pair: when writable is 0, readable is 1, and the other way round.
        /// </summary>
        private int readable { get { return (writable + 1) & 0x01; } }
        public List<ReceivedFrameInfo> WriteSide { get { return buffers[writable]; } }
        public List<ReceivedFrameInfo> ReadSide { get { return buffers[readable]; } }

        private AutoResetEvent arevent = new AutoResetEvent(false);

        /// <summary>
        /// After the swap, the new WriteSide is the old ReadSide, and clearing it drops frames the
        /// decoder had not read. Example: ReadSide [a, b] and WriteSide [k, c] become ReadSide [k,
        /// c] and WriteSide []. The event then wakes the decoder.
        /// </summary>
        public void SwitchBuffer()
        {
            writable = (writable + 1) & 0x01;

            if (0 < WriteSide.Count)
            {
                WriteSide.Clear();
            }

            arevent.Set();
        }

        /// <summary>
        /// True when a swap happened since the last wait or within timeout ms; the AutoResetEvent
        /// clears itself when WaitOne succeeds.
        /// </summary>
        public bool WaitForSwitch(int timeout)
        {
            bool ret = arevent.WaitOne(timeout);
            if (ret)
            {
                arevent.Reset();
            }
            return ret;
        }
    };


    DoubleBuffer receivedFrame = new DoubleBuffer();
    /// <summary>
    /// Single-slot handoff from the decoder to CallOnNewFrame: a frame put here before the previous
    /// one was taken replaces it.
    /// </summary>
    OnNewFrameInfo NextOnNewFrameInfo = null;
    AutoResetEvent areOnNewFrame = new AutoResetEvent(false);
    AutoResetEvent areOnNewFrameFinished = new AutoResetEvent(false);
    private object lockObjReceivedFrame = new object();
    private object lockObjOnNewFrameInfo = new object();

    /// <summary>
    /// Decoder thread for both stream kinds. It empties the buffers, starts the CallOnNewFrame
    /// delivery thread, then repeats: drain ReadSide one frame at a time, decode with a per-camera
    /// VIDecodingSession, publish pending WriteSide frames by the buffering rules, and wait up to 1
    /// s for the next swap. On exit it closes every decoder and cancels the delivery thread.
    /// </summary>
    private void SurveilReceivedFrame(CancellationToken ct, bool flagLive)
    {
        if (ct.IsCancellationRequested)
            return;


        // BUFFER CLEAR
        lock (lockObjReceivedFrame)
        {
            receivedFrame.WriteSide.Clear();
            receivedFrame.ReadSide.Clear();
        }

        areOnNewFrameFinished.Reset();
        areOnNewFrame.Reset();
        AsyncRequestObject aro = new AsyncRequestObject();
        aro.task = Task.Factory.StartNew(
           () =>
           {
               try
               {
                   CallOnNewFrame(aro.cancellationToken, flagLive);
               }
               catch (Exception ex)
               {
               }
           },
            aro.cancellationToken,
            TaskCreationOptions.LongRunning, TaskScheduler.Default);
        m_asrCallOnNewFrame = aro;

        Dictionary<int, VIDecodingSession> instances = new Dictionary<int, VIDecodingSession>();

        while (!ct.IsCancellationRequested)
        {
            // The count is read without the lock and checked again inside it, so a swap in between
            // only ends this pass early.
            while (receivedFrame.ReadSide.Count > 0)
            {
                // Fetch buffer to process here
                ReceivedFrameInfo rfi;

                lock (lockObjReceivedFrame)
                {
                    if (0 < receivedFrame.ReadSide.Count)
                    {
                        rfi = receivedFrame.ReadSide[0];
                        receivedFrame.ReadSide.RemoveAt(0);
                    }
                    else
                    {
                        continue;
                    }
                }

                // Decoding runs outside the lock so the receive loop can keep buffering while a
                // frame is decoded.
                VIDecodingSession decodingSession;
                int cameraID;
                int width;
                int height;
                byte streamMode;
                if (flagLive)
                {
                    cameraID = rfi.dfh.CameraID;
                    width = rfi.dfh.FrameWidth;
                    height = rfi.dfh.FrameHeight;
                    streamMode = rfi.dfh.StreamingMode;
                }
                else
                {
                    cameraID = rfi.vh.CameraID;
                    width = rfi.vh.FrameWidth;
                    height = rfi.vh.FrameHeight;
                    streamMode = rfi.vh.StreamingMode;
                }

                //Check the key/mode here (initialize)
                if (!instances.ContainsKey(cameraID))
                {
                    decodingSession = new VIDecodingSession(cameraID, width, height, streamMode, m_UseHWCodec);
                    // A session whose Init fails is not stored, so the next frame from that camera
                    // tries a new session.
                    if (decodingSession.Init())
                    {
                        instances.Add(cameraID, decodingSession);
                    }
                }
                else
                {
                    decodingSession = instances[cameraID];
                    // A change of frame size or streaming mode re-initializes the camera's
                    // existing session instead of creating a new one.
                    if (!decodingSession.Check(width, height, streamMode))
                    {
                        decodingSession.Init(width, height, streamMode);
                    }
                }

                if (flagLive)
                {
                    DecodeFrame(decodingSession, rfi.dfh, rfi.frame, rfi.frameTime);
                }
                else
                {
                    DecodeFrame(decodingSession, rfi.vh, rfi.frame, rfi.frameTime);
                }
            }

            // Picks up frames the receive loop left in WriteSide. In buffered live mode a group
            // starting with a key frame stays until the next key so its times can be respaced;
            // everything else is published as soon as the decoder is idle.
            lock (lockObjReceivedFrame)
            {
                if (m_EnableRecvFrmBuffering == false)
                {
                    if (0 < receivedFrame.WriteSide.Count)
                    {
                        receivedFrame.SwitchBuffer();
                    }
                }
                else
                {
                    if (flagLive)
                    {
                        if (0 < receivedFrame.WriteSide.Count && receivedFrame.WriteSide[0].dfh.KeyFlag == (byte)VITypes.KeyFrameFlag.KNone)
                        {
                            receivedFrame.SwitchBuffer();
                        }
                    }
                    else
                    {
                        if (0 < receivedFrame.WriteSide.Count)
                        {
                            receivedFrame.SwitchBuffer();
                        }
                    }
                }
            }

            // The 1 s limit makes the loop check cancellation and pending WriteSide frames
            // regularly even when no swap happens.
            receivedFrame.WaitForSwitch(1000);
        }

        //<frame operation>
        if (instances != null)
        {
            foreach (VIDecodingSession decoders in instances.Values)
            {
                decoders.CloseDecoder();
            }
            instances.Clear();
        }
        //</frame operation>

        if (aro != null)
        {
            aro.Cancel();
            aro = null;
        }
    }

    /// <summary>
    /// Delivery thread: waits up to 1 s for a handoff, takes the frame from the slot under its
    /// lock, raises OnNewFrame on this thread and records its time in LastOnNewFrameTime. If no
    /// frame is delivered for more than WaitTimeout ms while the display is not paused, it raises a
    /// Timeout disconnect and stops the stream. The stopwatch is checked only when a 1 s wait
    /// expires, so with 5000 ms the event comes after 5 to 6 s of silence.
    /// </summary>
    private void CallOnNewFrame(CancellationToken ct, bool flagLive)
    {
        Stopwatch sw = Stopwatch.StartNew();

        while (!ct.IsCancellationRequested)
        {
            if (areOnNewFrame.WaitOne(1000))
            {
                areOnNewFrame.Reset();

                OnNewFrameInfo target = null;

                lock (lockObjOnNewFrameInfo)
                {
                    // Copy
                    target = NextOnNewFrameInfo;
                    // Clear
                    NextOnNewFrameInfo = null;
                }

                if (!ct.IsCancellationRequested)
                {
                    if (target != null)
                    {
                        if (OnNewFrame != null)
                        {
                            LastOnNewFrameTime = target.frameTime;
                            OnNewFrame(target.frame, target.length, target.width, target.height, target.cameraID, target.frameTime);
                        }
                        sw.Restart();
                    }
                }

                // Set even when the slot was empty or the stream was cancelled, so the thread that
                // handed the frame over does not wait out its whole timeout.
                areOnNewFrameFinished.Set();
            }
            else
            {
                //<frame operation>
                if (m_bPause)
                {
                    // A paused display sends no frames on purpose, so the silence timer restarts.
                    sw.Restart();
                    continue;
                }
                //</frame operation>

                // 時間切れを検知
                if (m_waittimeout < sw.ElapsedMilliseconds)
                {
                    if (OnServerDisconnect != null)
                    {
                        DisconnectSituation ds = DisconnectSituation.TimeoutGetServerLiveStream;
                        if (!flagLive)
                        {
                            ds = VISvr.DisconnectSituation.TimeoutGetServerPlaybackStremCmd;
                        }

                        if (m_ts != null)
                        {
                            // Posting the stop to m_ts runs StopLiveStream or StopPlaybackStream
                            // on the context thread after the handler; that stop also cancels this
                            // delivery thread.
                            var t = Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    OnServerDisconnect(ds);
                                    if (flagLive)
                                    {
                                        StopLiveStream();
                                    }
                                    else
                                    {
                                        StopPlaybackStream();
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            },
                            CancellationToken.None, TaskCreationOptions.None, m_ts);
                        }
                        else
                        {
                            OnServerDisconnect(ds);
                            if (flagLive)
                            {
                                StopLiveStream();
                            }
                            else
                            {
                                StopPlaybackStream();
                            }
                        }
                    }

                    // Restarting the stopwatch after reporting stops the same silence from being
                    // reported again on every 1 s pass.
                    sw.Restart();
                }
            }
        }
    }

    /********************************** Get Datetime tracker from selected camera ******************************/
    [Serializable]
    public class VideoPerMinute
    {
        private bool[] m_bMinutes;
        private int m_iCameraID;
        private string m_strDate;

        public int CameraID
        {
            get { return m_iCameraID; }
            set { m_iCameraID = value; }
        }

        public string DayOfVideo
        {
            get { return m_strDate; }
            set { m_strDate = value; }
        }

        /// <summary>
        /// A null array leaves the flags null, so every minute reads as having no video.
        /// </summary>
        public VideoPerMinute(Byte[] byArry)
        {
            if (byArry != null)
            {
                m_bMinutes = DayMinuteTicker.ParseDayMinuteTickerToBooleanAry(byArry);
            }
        }

        public VideoPerMinute(bool[] bMinutes)
        {
            m_bMinutes = bMinutes;
        }

        public bool DoesVideoExist(int iMinute)
        {
            if ((m_bMinutes != null) && (m_bMinutes.Length > iMinute)) return m_bMinutes[iMinute];

            return false;
        }

        public bool DoesVideoExistFast(int iMinute)
        {
            return m_bMinutes[iMinute];
        }

        public static VISvr.VideoPerMinute GetBlankVideoPerMinute()
        {
            bool[] bMinutes = new bool[1439];
            return new VISvr.VideoPerMinute(bMinutes);
        }
    }

    /// <summary>
    /// Fetches the raw tracker bytes for one camera and day. It returns null on timeout, a null
    /// reply or any exception. A reply of exactly 192 bytes is parsed as is. Any other non-null
    /// reply is cut or zero-padded to 191 bytes before parsing, so the result is still an object,
    /// not null.
    /// </summary>
    public VideoPerMinute GetDateTimeTracker(int CameraID, string strDay)
    {
        VideoPerMinute retVideoPerMinute = null;
        Byte[] bytes = null;
        Byte[] ret = null;
        CommonCMDHeader cmdHeader = new CommonCMDHeader();
        cmdHeader.IntParameter1 = CameraID;
        cmdHeader.StrParameter1 = strDay;
        bytes = Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.QCC_DVR_DATETIME_Tracker_Per_Day, m_user, m_pass, m_connToken, cmdHeader);

        Task<Byte[]> task = ServerRequestNoDeserialize(m_port, bytes, m_cancellationToken);

        try
        {
            if (task.Wait(m_waittimeout))
            {
                ret = task.Result;

                if (task.Result == null)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        catch (Exception e)
        {
            e.ToString();
            return null;
        }


        if (ret != null)
        {
            if (ret.Length == 192)
            {
                retVideoPerMinute = new VideoPerMinute(ret);
                retVideoPerMinute.CameraID = CameraID;
                retVideoPerMinute.DayOfVideo = strDay;
            }
        }

        if (retVideoPerMinute == null)
        {
            Array.Resize<byte>(ref ret, 191);
            retVideoPerMinute = new VideoPerMinute(ret);
            retVideoPerMinute.CameraID = CameraID;
            retVideoPerMinute.DayOfVideo = strDay;
        }

        return retVideoPerMinute;
    }
    /********************************** Get Datetime tracker from selected period ******************************/
    public DataSet GetRecordingInfo(int CameraID, string strStartDttm, string strEndDttm)
    {
        DataSet dataSet = null;
        CommonCMDHeader cmdHeader = new CommonCMDHeader();
        cmdHeader.IntParameter1 = CameraID;
        cmdHeader.IntParameter2 = 0;
        cmdHeader.IntParameter3 = 0;
        cmdHeader.StrParameter1 = strStartDttm;
        cmdHeader.StrParameter2 = strEndDttm;
        cmdHeader.StrParameter3 = "";

        Task<object> task = ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.QQQCC_DVR_GetRecordInformation, m_user, m_pass, m_connToken, cmdHeader), m_cancellationToken);

        try
        {
            if (task.Wait(m_waittimeout))
            {
                if ((task.Result != null) && (task.Result.GetType() == typeof(DataSet)))
                {
                    dataSet = (DataSet)task.Result;
                }
                if (task.Result == null)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        catch (Exception e)
        {
            e.ToString();
            return null;
        }
        return dataSet;
    }

    /// <summary>
    /// Same request-and-wait flow as GetRecordingInfo, with the motion-detection command code.
    /// </summary>
    public DataSet GetMotionDetectInfo(int CameraID, string strStartDttm, string strEndDttm)
    {
        DataSet dataSet = null;
        CommonCMDHeader cmdHeader = new CommonCMDHeader();
        cmdHeader.IntParameter1 = CameraID;
        cmdHeader.IntParameter2 = 0;
        cmdHeader.IntParameter3 = 0;
        cmdHeader.StrParameter1 = strStartDttm;
        cmdHeader.StrParameter2 = strEndDttm;
        cmdHeader.StrParameter3 = "";

        Task<object> task = ServerRequest(m_port, Videoinsight.LIB.VI.SetRequestHeaderObj(VITypes.ClientType.Lib, VITypes.CommandCodes.QQQQCC_DVR_GetMotionDetectInformation, m_user, m_pass, m_connToken, cmdHeader), m_cancellationToken);

        try
        {
            if (task.Wait(m_waittimeout))
            {
                if ((task.Result != null) && (task.Result.GetType() == typeof(DataSet)))
                {
                    dataSet = (DataSet)task.Result;
                }
                if (task.Result == null)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        catch (Exception e)
        {
            e.ToString();
            return null;
        }
        return dataSet;
    }
    /******************************* Frame Operation ********************************/
    #region frame Operation
    bool IsRunningPlaybackStream()
    {
        if (m_asrPlaybackStreamCmd != null && m_asrPlaybackStreamCmd.task != null &&
            m_asrPlaybackStreamCmd.task.Status == TaskStatus.Running &&
            m_asrPlaybackStreamCmd.socket != null && m_asrPlaybackStreamCmd.socket.Connected
            )
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// One forward step, ignored while a previous step task is still running. It acts only when the
    /// display is paused or no stream runs, and only if a frame was shown before. A cached frame
    /// after LastOnNewFrameTime is delivered at once. Otherwise the stream is resumed at speed 1
    /// from that time to refill the cache, and the first new frame is delivered. The ContinueWith
    /// clears m_asrPlaybackFrameTask so the next step can start.
    /// </summary>
    public void PlaybackNextFrame()
    {
        if (m_asrPlaybackFrameTask == null)
        {
            m_asrPlaybackFrameTask = new AsyncRequestObject();
            m_asrPlaybackFrameTask.task = Task.Factory.StartNew(
            () =>
            {
                if (m_bPause || !IsRunningPlaybackStream())
                {
                    if (LastOnNewFrameTime != DateTime.MinValue)
                    {
                        OnNewFrameInfo target = FindingFrameInCache(LastOnNewFrameTime, true);
                        if (target != null)
                        {
                            // With no stream running, playback restarts paused at the shown time,
                            // so later steps can refill the cache without frames showing on their
                            // own.
                            if (!IsRunningPlaybackStream())
                            {
                                m_bPause = true;
                                int speed = 1;
                                StartPlaybackStream_forFrameOperation(m_cameras, LastOnNewFrameTime, speed);
                            }
                            SendOnNewFrameInfo(ref target);
                        }
                        else
                        {
                            // Only one refill may run at a time; while CntPlaybackFrameExtending
                            // is 0 or more, another step that misses the cache does nothing.
                            if (0 > CntPlaybackFrameExtending)  // no request to extend
                            {
                                CntPlaybackFrameExtending = 0;
                                arePlaybackFrameExtend.Reset();

                                int speed = 1;
                                if (!IsRunningPlaybackStream())
                                {
                                    m_bPause = true;
                                    StartPlaybackStream_forFrameOperation(m_cameras, LastOnNewFrameTime, speed);
                                }
                                else
                                {
                                    // If the newest cached frame is not the one shown, the stream
                                    // is somewhere else and is restarted at the shown time.
                                    // Otherwise it is already there, so the speed is set to 1 and
                                    // sending resumes without lifting the display pause.
                                    if (LastCachedFrameTime != LastOnNewFrameTime)
                                    {
                                        ReStartPlaybackStream(null, LastOnNewFrameTime, speed, false);
                                    }
                                    else
                                    {
                                        if (m_playspeed != speed)
                                        {
                                            SetPlaybackSpeed(speed);
                                        }
                                        Continue(false);
                                    }
                                }

                                // Waits at most five 1 s signals from DecodeFrame, looking for a
                                // frame after the shown time each time a frame is cached; if none
                                // turns up, the step ends with nothing delivered.
                                int loop = 0;
                                while (true)
                                {
                                    loop++;
                                    if (5 < loop)
                                    {
                                        break;
                                    }
                                    if (arePlaybackFrameExtend.WaitOne(1000))
                                    {
                                        if (true != m_asrPlaybackFrameTask.cancellationToken.IsCancellationRequested)
                                        {
                                            target = FindingFrameInCache(LastOnNewFrameTime, true);
                                            if (target != null)
                                            {
                                                SendOnNewFrameInfo(ref target);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                            }
                        }
                    }
                    else
                    {
                    }
                }
            }
            ).ContinueWith(t =>
            {
                m_asrPlaybackFrameTask = null;
            });
        }
    }
    /// <summary>
    /// Backward step, the mirror of PlaybackNextFrame: it searches the cache for the latest frame
    /// before LastOnNewFrameTime and refills by running the stream at speed -1, which DecodeFrame
    /// caches from the oldest end.
    /// </summary>
    public void PlaybackPrevFrame()
    {
        if (m_asrPlaybackFrameTask == null)
        {
            m_asrPlaybackFrameTask = new AsyncRequestObject();
            m_asrPlaybackFrameTask.task = Task.Factory.StartNew(
            () =>
            {
                if (m_bPause || !IsRunningPlaybackStream())
                {
                    if (LastOnNewFrameTime != DateTime.MinValue)
                    {
                        OnNewFrameInfo target = FindingFrameInCache(LastOnNewFrameTime, false);
                        if (target != null)
                        {
                            if (!IsRunningPlaybackStream())
                            {
                                m_bPause = true;
                                int speed = -1;
                                StartPlaybackStream_forFrameOperation(m_cameras, LastOnNewFrameTime, speed);
                            }
                            SendOnNewFrameInfo(ref target);
                        }
                        else
                        {
                            if (0 > CntPlaybackFrameExtending)  // no request to extend
                            {
                                CntPlaybackFrameExtending = 0;
                                arePlaybackFrameExtend.Reset();

                                int speed = -1;
                                if (!IsRunningPlaybackStream())
                                {
                                    m_bPause = true;
                                    StartPlaybackStream_forFrameOperation(m_cameras, LastOnNewFrameTime, speed);
                                }
                                else
                                {
                                    if (LastCachedFrameTime != LastOnNewFrameTime)
                                    {
                                        ReStartPlaybackStream(null, LastOnNewFrameTime, speed, false);
                                    }
                                    else
                                    {
                                        if (m_playspeed != speed)
                                        {
                                            SetPlaybackSpeed(speed);
                                        }
                                        Continue(false);
                                    }
                                }

                                int loop = 0;
                                while (true)
                                {
                                    loop++;
                                    if (5 < loop)
                                    {
                                        break;
                                    }
                                    if (arePlaybackFrameExtend.WaitOne(1000))
                                    {
                                        if (true != m_asrPlaybackFrameTask.cancellationToken.IsCancellationRequested)
                                        {
                                            target = FindingFrameInCache(LastOnNewFrameTime, false);
                                            if (target != null)
                                            {
                                                SendOnNewFrameInfo(ref target);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                            }
                        }
                    }
                    else
                    {
                    }
                }
            }
            ).ContinueWith(t =>
            {
                m_asrPlaybackFrameTask = null;
            });
        }
    }

    /// <summary>
    /// Sets the base time, then replaces m_cameras with the IDs that match metadata. If the array
    /// is null, metadata is missing or no ID matches, the previous camera list stays. It steps in
    /// all cases.
    /// </summary>
    public void PlaybackNextFrame(int[] cameras, DateTime dt)
    {
        LastOnNewFrameTime = dt;

        Server dvrs = m_metadata;
        if (cameras == null)
        {
            LogMessage("PlaybackNextFrame: No cameras selected");
        }
        else if (dvrs == null)
        {
            LogMessage("PlaybackNextFrame: No camera metadata");
        }
        else
        {
            List<int> cams = new List<int>();

            foreach (int cam in cameras)
            {
                if (dvrs.Cameras.GetCameraID(cam) != null)
                {
                    cams.Add(cam);
                }
                else
                {
                    LogMessage(String.Format("PlaybackNextFrame: {0} is not a valid camera", cam));
                }
            }

            if (0 < cams.Count)
            {
                m_cameras = cams;
            }
        }

        PlaybackNextFrame();
    }

    /// <summary>
    /// Backward counterpart of the PlaybackNextFrame overload, with the same camera handling.
    /// </summary>
    public void PlaybackPrevFrame(int[] cameras, DateTime dt)
    {
        LastOnNewFrameTime = dt;

        Server dvrs = m_metadata;
        if (cameras == null)
        {
            LogMessage("PlaybackPrevFrame: No cameras selected");
        }
        else if (dvrs == null)
        {
            LogMessage("PlaybackPrevFrame: No camera metadata");
        }
        else
        {
            List<int> cams = new List<int>();

            foreach (int cam in cameras)
            {
                if (dvrs.Cameras.GetCameraID(cam) != null)
                {
                    cams.Add(cam);
                }
                else
                {
                    LogMessage(String.Format("PlaybackPrevFrame: {0} is not a valid camera", cam));
                }
            }

            if (0 < cams.Count)
            {
                m_cameras = cams;
            }
        }

        PlaybackPrevFrame();
    }

    #region Camera cache operation
    /// <summary>
    /// With the cache sorted by time, forward search returns the first frame strictly later than
    /// baseDT and backward search the last frame strictly earlier. Example: cache at 1, 2, 3 s and
    /// base 2 gives 3 forward and 1 backward; base 3 forward gives null. The result is a fresh
    /// unmanaged copy that the caller frees, as SendOnNewFrameInfo does.
    /// </summary>
    private OnNewFrameInfo FindingFrameInCache(DateTime baseDT, bool findNext)
    {
        OnNewFrameInfo retOnNewFrameInfo = null;

        lock (lockObjPlaybackFrameCache)
        {
            OnNewFrameInfo onfiFound = null;

            // Declared as IEnumerable so Reverse resolves to the LINQ extension, which iterates
            // backward without reordering the cache list itself.
            IEnumerable<OnNewFrameInfo> list = PlaybackFrameCache;
            if (findNext)
            {
                foreach (OnNewFrameInfo onfi in list)
                {
                    if (baseDT < onfi.frameTime)
                    {
                        onfiFound = onfi;
                        break;
                    }
                }
            }
            else
            {
                foreach (OnNewFrameInfo onfi in list.Reverse())
                {
                    if (onfi.frameTime < baseDT)
                    {
                        onfiFound = onfi;
                        break;
                    }
                }
            }

            if (onfiFound != null)
            {
                retOnNewFrameInfo = new OnNewFrameInfo();
                retOnNewFrameInfo.frame = System.Runtime.InteropServices.Marshal.AllocHGlobal(onfiFound.length);
                CopyMemory(retOnNewFrameInfo.frame, onfiFound.frame, onfiFound.length);
                retOnNewFrameInfo.length = onfiFound.length;
                retOnNewFrameInfo.width = onfiFound.width;
                retOnNewFrameInfo.height = onfiFound.height;
                retOnNewFrameInfo.cameraID = onfiFound.cameraID;
                retOnNewFrameInfo.frameTime = onfiFound.frameTime;
            }
        }

        return retOnNewFrameInfo;
    }
    /// <summary>
    /// Hands a cache copy to the delivery thread and waits up to 10 s for the handler, then frees
    /// the copy. Memory is freed after 10 s even if the handler is still running. Through ref, the
    /// caller's variable is set to null.
    /// </summary>
    private void SendOnNewFrameInfo(ref OnNewFrameInfo target)
    {
        try
        {
            if (target != null)
            {
                lock (lockObjOnNewFrameInfo)
                {
                    // Pass
                    NextOnNewFrameInfo = target;
                }
                areOnNewFrameFinished.Reset();
                areOnNewFrame.Set();
                areOnNewFrameFinished.WaitOne(10000);

                //<copy operation>
                System.Runtime.InteropServices.Marshal.FreeHGlobal(target.frame);
                target.frame = IntPtr.Zero;
                target.length = 0;
                target = null;
                //</copy operation>
            }
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Stores a copy of the decoded frame and returns the new count. If the frame's time falls
    /// within the cached span, entries at or after it are removed for forward pushes, or at or
    /// before it for backward pushes, so the cache stays contiguous in the play direction. Example:
    /// cache 1 to 5 s with a forward push of 3 gives [1, 2, 3]; a backward push of 3 gives [3, 4,
    /// 5].
    /// </summary>
    private int AddPlaybackFrameCache(OnNewFrameInfo onfi, CacheEnd PushFrom)
    {
        lock (lockObjPlaybackFrameCache)
        {
            try
            {
                OnNewFrameInfo pushFrame = new OnNewFrameInfo();
                pushFrame.frame = System.Runtime.InteropServices.Marshal.AllocHGlobal(onfi.length);
                CopyMemory(pushFrame.frame, onfi.frame, onfi.length);
                pushFrame.length = onfi.length;
                pushFrame.width = onfi.width;
                pushFrame.height = onfi.height;
                pushFrame.cameraID = onfi.cameraID;
                pushFrame.frameTime = onfi.frameTime;
                // Recorded before insertion so frame stepping can tell whether the stream's newest
                // frame is the one on screen.
                LastCachedFrameTime = pushFrame.frameTime;

                if (!(PlaybackFrameCache.Count > 0 && PlaybackFrameCache[0].frameTime > pushFrame.frameTime ||
                    PlaybackFrameCache.Count > 0 && PlaybackFrameCache[PlaybackFrameCache.Count - 1].frameTime < pushFrame.frameTime))
                {
                    if (PushFrom == CacheEnd.Newest)
                    {
                        RemoveNewerOrOlderPlaybackFrameCache(pushFrame.frameTime, true);
                    }
                    else
                    {
                        RemoveNewerOrOlderPlaybackFrameCache(pushFrame.frameTime, false);
                    }
                }

                if (0 < PlaybackFrameCache.Count && PlaybackFrameCache[0].frameTime > pushFrame.frameTime)
                {
                    PlaybackFrameCache.Insert(0, pushFrame);
                }
                else if (0 < PlaybackFrameCache.Count && PlaybackFrameCache[PlaybackFrameCache.Count - 1].frameTime < pushFrame.frameTime)
                {
                    PlaybackFrameCache.Add(pushFrame);
                }
                else
                {
                    // Middle case: inserts before the first later frame, or appends when no later
                    // frame exists, e.g. into an empty cache.
                    bool add = false;
                    for (int ii = 0; ii < PlaybackFrameCache.Count; ii++)
                    {
                        if (PlaybackFrameCache[ii].frameTime > pushFrame.frameTime)
                        {
                            PlaybackFrameCache.Insert(ii, pushFrame);
                            add = true;
                            break;
                        }
                    }
                    if (!add)
                    {
                        PlaybackFrameCache.Add(pushFrame);
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return PlaybackFrameCache.Count;
        }
    }
    /// <summary>
    /// Trims the cache down to PlaybackFrameCacheMaxNum, removing from PopFrom's end and freeing
    /// each removed copy; with a maximum of 10, an 11th frame pushed forward evicts the oldest.
    /// </summary>
    private int CheckPlaybackFrameCacheCount(CacheEnd PopFrom, int maxCount)
    {
        lock (lockObjPlaybackFrameCache)
        {
            try
            {
                while (PlaybackFrameCache.Count > PlaybackFrameCacheMaxNum)
                {
                    int ii = PlaybackFrameCache.Count - 1;
                    if (PopFrom == CacheEnd.Oldest)
                    {
                        ii = 0;
                    }
                    OnNewFrameInfo onfi = PlaybackFrameCache[ii];
                    PlaybackFrameCache.RemoveAt(ii);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(onfi.frame);
                    onfi = null;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            return PlaybackFrameCache.Count();
        }
    }
    /// <summary>
    /// Frees every cached copy; callers stop or restart the stream around it, so no cache reference
    /// is kept outside the lock.
    /// </summary>
    private void ClearPlaybackFrameCache()
    {
        lock (lockObjPlaybackFrameCache)
        {
            while (PlaybackFrameCache.Count > 0)
            {
                OnNewFrameInfo onfi = PlaybackFrameCache[0];
                PlaybackFrameCache.RemoveAt(0);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(onfi.frame);
            }
        }
    }
    /// <summary>
    /// The comparisons are inclusive, so a frame with exactly the given time is removed too, and
    /// the frame pushed next replaces it rather than duplicating it.
    /// </summary>
    private void RemoveNewerOrOlderPlaybackFrameCache(DateTime frameTime, bool removeNewwer)
    {
        lock (lockObjPlaybackFrameCache)
        {
            int ii = 0;
            while (ii < PlaybackFrameCache.Count)
            {
                OnNewFrameInfo onfi = PlaybackFrameCache[ii];
                if ((removeNewwer && onfi.frameTime >= frameTime) || (!removeNewwer && onfi.frameTime <= frameTime))
                {
                    PlaybackFrameCache.RemoveAt(ii);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(onfi.frame);
                }
                else
                {
                    ii++;
                }
            }
        }
    }

    #endregion

    #endregion

    #region OnNewFrame
    /// <summary>
    /// A decoded frame ready for OnNewFrame: frame points to length bytes of unmanaged image data.
    /// In the cache and in copies made by FindingFrameInCache, this memory is allocated with
    /// AllocHGlobal and freed by whichever code removes or delivers the entry.
    /// </summary>
    private class OnNewFrameInfo
    {
        public IntPtr frame = IntPtr.Zero;
        public int length = 0;
        public int width = 0;
        public int height = 0;
        public int cameraID = 0;
        public DateTime frameTime;
    }
    #endregion
}
