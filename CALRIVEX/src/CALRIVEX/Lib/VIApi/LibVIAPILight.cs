/*
 * Wraps one connection to a recording server, held in viServer, and exposes calls for search,
 * download, PTZ, presets and camera listing. Each call returns an int status: 0 or a positive
 * count on success, a negative ErrorType value on failure. Progress is also reported through
 * events that each caller must enable. Open must run first, and most calls check viServer and
 * report NotOpenedYet when it is null. A search moves the requested UTC times to server time and
 * reads per-minute recording flags day by day. MergeInfo refines those flags with the
 * recording-file and motion-detection tables, then contiguous spans are joined, filtered and
 * trimmed into the SearchResult text. Download runs the same search to clip the request to
 * recorded video, starts a server-side download and polls it with a timer until it ends. MyState
 * is shared by all these paths: its transitions raise the status events, and it also acts as the
 * cancel signal for searches.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Videoinsight.LIB;
using System.Data;
using System.Threading.Tasks;

namespace CALRIVEX.Lib.VIApi
{
    public class LibVIAPILight : IDisposable
    {
        private const string YYYYMMDDHHMMSSFFF = "yyyy/MM/dd HH:mm:ss:fff";
        private const string YYYYMMDDHHMMSS = "yyyy/MM/dd HH:mm:ss";

        // ダウンロード時に、検索合成動画終了時刻より指定された分以前のデータは抽出しないようにする。
        private const int GoToLastSearchBackMin = 5;

        // ダウンロード情報
        private DownloadInfo downloadInfo;

        //----------------------------------------
        // 
        //----------------------------------------
        public LibVIAPILight()
        {
            // Only attaches the download-polling handler and sets its 500 ms interval. The timer
            // stays stopped until Download has started a server-side download.
            TimerSetup();
        }

        ~LibVIAPILight()
        {
        }

        /// <summary>
        /// Neither branch releases anything, so disposing leaves viServer and the timer as they
        /// are. Close is the call that stops streams, cancels a download and drops the connection.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //----------------------------------------
        // Eventの定義
        //----------------------------------------
        public event System.EventHandler<ErrorArgs> evError;
        /// <summary>
        /// The raising helpers further down fire evError, evRecordStatus, evDownloadStatus, evAlarm
        /// and evSearchStatus only when the event has a subscriber and its matching Enable property
        /// equals 1. They catch and drop any exception a handler throws, so a failing handler
        /// cannot stop a search or download.
        /// </summary>
        public event System.EventHandler<PlayStatusArgs> evPlayStatus;
        public event System.EventHandler<PSAPIPlayStatusArgs> evPSAPIPlayStatus;
        public event System.EventHandler<RecordStatus> evRecordStatus;
        public event System.EventHandler<DownloadStatus> evDownloadStatus;
        public event System.EventHandler<AlarmType> evAlarm;
        public event System.EventHandler<SearchStatus> evSearchStatus;

        //----------------------------------------
        // Publicメンバへのアクセス用
        //----------------------------------------
        public string IPAddr
        {
            get { return (getIPAddr()); }
            set { setIPAddr(value); }
        }
        private string getIPAddr() { return _IPAddr; }
        /// <summary>
        /// An address over 255 characters is rejected and the previous address is kept. An error
        /// event is raised when errors are enabled, but the setter gives the caller no other
        /// signal.
        /// </summary>
        private void setIPAddr(string value)
        {
            if (value.Length <= 255)
                _IPAddr = value;
            else
            {
                setEventError(ErrorType.ParameterError, "Number of characters of IPAddr(Less than or equal to 255). [" + value.Length.ToString() + "]");
            }
        }
        public UInt16 Port
        {
            get { return (getPort()); }
            set { setPort(value); }
        }
        private UInt16 getPort() { return _Port; }
        private void setPort(UInt16 value)
        {
            if ((0 <= value) && (value <= 65535))
                _Port = value;
            else
            {
                setEventError(ErrorType.ParameterError, "Port is out of range(0-65535). [" + value.ToString() + "]");
            }
        }
        public string UserName
        {
            get { return (getUserName()); }
            set { setUserName(value); }
        }
        /// <summary>
        /// The user name is kept only in its b64conv.Encode form and is decoded on every read. So
        /// _UserName, which is internal, holds the encoded text rather than the value given to the
        /// setter.
        /// </summary>
        private string getUserName() { return b64conv.Decode(_UserName); }
        /// <summary>
        /// Accepts 1 to 20 characters. An empty or longer name raises ParameterError and leaves the
        /// previous value in place.
        /// </summary>
        private void setUserName(string value)
        {
            if ((1 <= value.Length) && (value.Length <= 20))
                _UserName = b64conv.Encode(value);
            else
            {
                setEventError(ErrorType.ParameterError, "Number of characters of UserName(1-20). [" + value.Length.ToString() + "]");
            }
        }
        public string Password
        {
            get { return (getPassword()); }
            set { setPassword(value); }
        }
        private string getPassword() { return b64conv.Decode(_Password); }
        /// <summary>
        /// Unlike UserName, an empty password is accepted; only lengths above 20 are rejected. The
        /// stored form goes through b64conv the same way.
        /// </summary>
        private void setPassword(string value)
        {
            if (value.Length <= 20)
                _Password = b64conv.Encode(value);
            else
            {
                setEventError(ErrorType.ParameterError, "Number of characters of Password(Less than or equal to 20). [" + value.Length.ToString() + "]");
            }
        }
        /// <summary>
        /// The value is in seconds, and Open multiplies it by 1000 for both the VISvr constructor
        /// and WaitTimeout, so the default 30 becomes 30000. It is not passed again after Open, so
        /// a change applies only to the next connection.
        /// </summary>
        public int HttpTimeout
        {
            get { return (getHttpTimeout()); }
            set { setHttpTimeout(value); }
        }
        private int getHttpTimeout() { return _HttpTimeout; }
        private void setHttpTimeout(int value) { _HttpTimeout = value; }
        /// <summary>
        /// The event flags are plain ints compared with EventEnable.Enable (1). Any value other
        /// than 1, not just 0, keeps the matching event silent.
        /// </summary>
        public int ErrorEnable
        {
            get { return (getErrorEnable()); }
            set { setErrorEnable(value); }
        }
        private int getErrorEnable() { return _ErrorEnable; }
        private void setErrorEnable(int value) { _ErrorEnable = value; }
        public int DownloadStatusEnable
        {
            get { return (getDownloadStatusEnable()); }
            set { setDownloadStatusEnable(value); }
        }
        private int getDownloadStatusEnable() { return _DownloadStatusEnable; }
        private void setDownloadStatusEnable(int value) { _DownloadStatusEnable = value; }
        public int RecordStatusEnable
        {
            get { return (getRecordStatusEnable()); }
            set { setRecordStatusEnable(value); }
        }
        private int getRecordStatusEnable() { return _RecordStatusEnable; }
        private void setRecordStatusEnable(int value) { _RecordStatusEnable = value; }
        public int AlarmEnable
        {
            get { return (getAlarmEnable()); }
            set { setAlarmEnable(value); }
        }
        private int getAlarmEnable() { return _AlarmEnable; }
        private void setAlarmEnable(int value) { _AlarmEnable = value; }
        public int FrameStatusEnable
        {
            get { return (getFrameStatusEnable()); }
            set { setFrameStatusEnable(value); }
        }
        private int getFrameStatusEnable() { return _FrameStatusEnable; }
        private void setFrameStatusEnable(int value) { _FrameStatusEnable = value; }
        public int SearchStatusEnable
        {
            get { return (getSearchStatusEnable()); }
            set { setSearchStatusEnable(value); }
        }
        private int getSearchStatusEnable() { return _SearchStatusEnable; }
        private void setSearchStatusEnable(int value) { _SearchStatusEnable = value; }
        /// <summary>
        /// Replaces the start of a Search whose start and end strings parse to the same instant.
        /// The end then becomes the current UTC time.
        /// </summary>
        public DateTime OldestDate
        {
            get { return (getOldestDate()); }
            set { setOldestDate(value); }
        }
        private DateTime getOldestDate() { return _OldestDate; }
        private void setOldestDate(DateTime value) { _OldestDate = value; }
        /// <summary>
        /// Text built by searchForSearch, with one CRLF-terminated line per span. Only code inside
        /// the class can set it, and every search overwrites it, a cancelled one included.
        /// </summary>
        public string SearchResult
        {
            get { return (getSearchResult()); }
            private set { setSearchResult(value); }
        }
        private string getSearchResult() { return _SearchResult; }
        private void setSearchResult(string value) { _SearchResult = value; }
        /// <summary>
        /// When 1, a search cancelled through CancelSearch leaves SearchResult empty. Any other
        /// value still converts the spans gathered before the cancel.
        /// </summary>
        public int EnableCancelSearchResult
        {
            get { return (getEnableCancelSearchResult()); }
            set { setEnableCancelSearchResult(value); }
        }
        private int getEnableCancelSearchResult() { return _EnableCancelSearchResult; }
        private void setEnableCancelSearchResult(int value) { _EnableCancelSearchResult = value; }
        /// <summary>
        /// Seconds cut from the end of the latest span in FilteringSearchResult. The default 60
        /// turns a last span ending at 10:30:00 into one ending at 10:29:00, and 0 keeps the tail
        /// as found.
        /// </summary>
        public int SearchResultFilterEndTime
        {
            get { return (getSearchResultFilterEndTime()); }
            set { setSearchResultFilterEndTime(value); }
        }
        private int getSearchResultFilterEndTime() { return _SearchResultFilterEndTime; }
        private void setSearchResultFilterEndTime(int value) { _SearchResultFilterEndTime = value; }



        //---------------------------------------------------------------------------------------------------------
        // MyParamメンバ
        //---------------------------------------------------------------------------------------------------------

        // IPアドレス
        private string _IPAddr = "";

        // ポート番号
        private UInt16 _Port = 4011;

        // ユーザ名
        internal string _UserName = "";

        // パスワード
        internal string _Password = "";

        // httpタイムアウト
        private int _HttpTimeout = 30; // 30sec

        // 各種イベント発生許可／不許可
        private int _ErrorEnable = (int)EventEnable.Disable;
        private int _DownloadStatusEnable = (int)EventEnable.Disable;
        private int _RecordStatusEnable = (int)EventEnable.Disable;
        private int _AlarmEnable = (int)EventEnable.Disable;
        private int _FrameStatusEnable = (int)EventEnable.Disable;
        private int _SearchStatusEnable = (int)EventEnable.Disable;

        // 検索開始時刻と終了時刻が同じ場合に使う最古日時
        private DateTime _OldestDate = new DateTime(2015, 12, 1, 0, 0, 0, DateTimeKind.Utc);

        // 検索結果
        private string _SearchResult = String.Empty;

        // 検索中断時の検索結果クリアフラグ
        private int _EnableCancelSearchResult = (int)EventEnable.Disable;

        // 検索ファイル末端カットオフ時刻（秒）（終了時刻よりマイナスする）
        private int _SearchResultFilterEndTime = 60;

        //---------------------------------------------------------------------------------------------------------
        // 非callbackイベント用プライベートメンバー
        //---------------------------------------------------------------------------------------------------------
        // デバッグ用ステータス変数
        internal MyStateType MyState = MyStateType.NO_OPERATION;

        // 検索メッタデータを保持する
        internal List<uint> EventTargetCameraID = new List<uint>();
        /// <summary>
        /// Shared result buffer. Search fills it through searchForSearch with filtered,
        /// tail-trimmed spans. Download refills it through search with unfiltered spans before
        /// GetDownloadSpan reads it.
        /// </summary>
        private List<MetaData> MetaDataList = new List<MetaData>();
        /// <summary>
        /// Receives a copy, taken by FilteringSearchResult, of the spans after the area and type
        /// filters but before the tail trim.
        /// </summary>
        private List<MetaData> MetaDataList_NoEndCut = new List<MetaData>();
        /// <summary>
        /// Only Search writes these conditions. FilteringSearchResult and ConvertResultString read
        /// start, end and type from here rather than from their arguments, so they reflect the
        /// latest Search call.
        /// </summary>
        internal SearchInfo MetaDataSearchInfo = new SearchInfo();

        //PTZ動作
        private String m_currentPTZOperation = "";
        /// <summary>
        /// Camera that m_currentPTZOperation was started on. StartPtzOperation sends the stop for
        /// the previous command to this camera before starting the next one.
        /// </summary>
        private int m_currentPTZCamera;


        //---------------------------------------------------------------------------------------------------------
        // 以下、preamble
        //---------------------------------------------------------------------------------------------------------
        private System.Timers.Timer TimerDownloadCheck = new System.Timers.Timer();
        /// <summary>
        /// Null until Open succeeds and again after Close. Most public calls test it first and
        /// report NotOpenedYet, and the download timer stops re-arming once it is null.
        /// </summary>
        internal VISvr viServer = null;
        /// <summary>
        /// Set by Open and read by GetServerTimeZone and GetServerInfo. Close leaves it as it is,
        /// so the offset of the last server stays in use.
        /// </summary>
        internal ServerInformation viServerInfo = null;

        /// <summary>
        /// Filled by GetNumCamera in the enumeration order of the server's camera dictionary.
        /// GetCameraInfo and GetDeviceInfo index into these arrays, which stay null until
        /// GetNumCamera has run.
        /// </summary>
        private CameraInfo[] cameraInfo = null;
        private DeviceInfo[] deviceInfo = null;

        private MyBase64str b64conv = new MyBase64str("utf-8");

        /// <summary>
        /// Selects which end of a minute span AdjustStartEndTime moves: Normal moves starts,
        /// Reverse moves ends.
        /// </summary>
        private enum DirectionType
        {
            Normal,
            Reverse,
        };

        public enum SyncModeType
        {
            Sync,
            Async,
        }

        /// <summary>
        /// Compared as ints with the Enable fields; only Enable (1) lets an event fire.
        /// </summary>
        private enum EventEnable
        {
            Disable = 0x0000,
            Enable = 0x0001,
        };

        /// <summary>
        /// Every code is negative, so callers can tell failures apart from the zero or positive
        /// counts that search and GetNumCamera return. setEventError hands back the same code it
        /// reports.
        /// </summary>
        public enum ErrorType
        {
            // VIAPIエラータイプ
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
        };
        /// <summary>
        /// State shared by Search, CancelSearch, Download and the timer. myStateChange raises
        /// status events from its transitions, and searchForSearch treats any state other than
        /// SEARCH_SEARCHING as a cancel.
        /// </summary>
        internal enum MyStateType
        {
            NO_OPERATION,
            LIVE,
            SEARCH_SEARCHING,
            SEARCH_COMPLETE,
            DOWNLOAD_SEARCHING,
            DOWNLOAD_DOWNLOADING,
            DOWNLOAD_COMPLETE,
            PLAY_SEARCHING,
            PLAY_GOING,
            PLAY_PAUSE,
            PLAY_END,
            PLAY_JUMPSEARCH,
            PLAY_NEXTFRAME_READY,
            PLAY_PREVFRAME_READY,
        }
        /// <summary>
        /// SCH evaluates to 0x4 and VMD to 0x100, so MASK is 0x104. The filters match a set SCH bit
        /// with RecordingType 0 and a set VMD bit with RecordingType 1, and a value with neither
        /// bit set matches nothing.
        /// </summary>
        [Flags]
        public enum SearchType : uint
        {
            SCH = (0x0100 >> 6),           // ｽｹｼﾞｭｰﾙ録画
            VMD = (0x0100 << 0),           // 動体検知録画
            MASK = (SCH | VMD)    // 録画ﾏｽｸ
        }

        /// <summary>
        /// Passed as ints to Zoom, PanTilt, Iris and Focus. Each of those handles only its own
        /// subset and returns -1 for any other value.
        /// </summary>
        public enum PTZControl
        {
            Stop = 0,     // 動作停止
            PanLeft = 1,  // 左へパン
            PanRight,     // 右へパン
            TiltDown,     // 下へチルト
            TiltUp,       // 上へチルト
            LeftUp,       // 左上
            RightUp,      // 右上
            LeftDown,     // 左下
            RightDown,    // 右下
            ZoomOut,      // ズームアウト
            ZoomIn,       // ズームイン
            ShutterOpen,  // シャッターOpen
            ShutterClose, // シャッタークローズ
            FocusFar,     // フォーカス+∞方向
            FocusNear,    // フォーカス-近距離方向
        }


        private class StartEndDateTime
        {
            public DateTime start;
            public DateTime end;
        }

        /// <summary>
        /// One recorded span while MergeInfo runs. Each fAdjust flag marks that this end has
        /// already been moved to a file boundary, so later files cannot move it again.
        /// </summary>
        private class StartEndDateTimeAndRecType
        {
            public DateTime start;
            public DateTime end;
            public int rectype;

            // 録画ファイル情報による補正済みフラグ
            public bool fAdjustStart;
            public bool fAdjustEnd;
        }

        public struct DataInfo
        {
            public DateTime start;
            public DateTime end;
        }

        private delegate int DelegateIntersectVideoAudioList(List<DataInfo> list1, List<DataInfo> list2, ref List<DataInfo> listnew);
        private delegate int DelegateSearchVideoAudioList(uint CameraIndex, string start, string end, uint flag, ref List<DataInfo> vList, ref List<DataInfo> aList);

        /// <summary>
        /// Parameters of the download started last. The timer handler reads filepath to find the
        /// .inx file once the server stops downloading.
        /// </summary>
        private struct DownloadInfo
        {
            public int camera;
            public DateTime start;
            public DateTime end;
            public string filepath;
        }

        /// <summary>
        /// search fills only CameraID, StartTime, EndTime and RecordingType and zeroes the rest.
        /// ConvVideoFilesMetaDataResultToMetaDataList fills every field from a table row.
        /// </summary>
        internal struct MetaData
        {
            public int CameraID;
            public int ServerID;
            public int FileID;
            public int TotalFrames;
            public DateTime StartTime;
            public DateTime EndTime;
            public int RecordingType;
            public bool Flag;
            public int FileManipulationStatus;
        }

        internal struct SearchInfo
        {
            public int cameraID;
            public DateTime startTime;
            public DateTime endTime;
            public uint type;
            public int syncmode;
        }
        //----------------------------------------------------------
        // 
        //----------------------------------------------------------
        public uint GetCurrentID()
        {
            // Returns the first camera of the latest Search or Download. When Close has cleared
            // the list or neither has run, it returns UInt32.MaxValue.
            if (this.EventTargetCameraID.Count > 0)
                return this.EventTargetCameraID[0];
            else
                return System.UInt32.MaxValue;
        }

        public int EVAPISelect(uint Timeout)
        {
            int err = 0;

            return err;
        }

        public int IsCameraEnabled(uint id)
        {
            int err = 0;
            return err;
        }

        /// <summary>
        /// Validates the input, records the cameras and conditions, then runs searchForSearch. Mode
        /// Sync runs it on the calling thread; any other mode value runs it on a task. In async
        /// mode ret is returned right after the task is queued, so failures found by the task reach
        /// the caller only through evError and the search status events.
        /// </summary>
        public int Search(uint[] CameraID, string start, string end, uint type, int mode)
        {
            int ret = 0;

            if (viServer == null)
            {
                ret = setEventError(ErrorType.NotOpenedYet, "[Search]");
                return (ret);
            }

            if (CameraID == null)
            {
                ret = setEventError(ErrorType.ParameterError, "camera index is null.");
                return (ret);
            }
            if (CameraID.Length == 0)
            {
                ret = setEventError(ErrorType.ParameterError, "camera index is empty.");
                return (ret);
            }
            if (String.IsNullOrEmpty(start))
            {
                ret = setEventError(ErrorType.ParameterError, "start time is empty.");
                return (ret);
            }

            if (String.IsNullOrEmpty(end))
            {
                ret = setEventError(ErrorType.ParameterError, "end time is empty");
                return (ret);
            }

            // The target list is replaced before the times are parsed, so a later parse failure
            // still leaves these cameras as the targets GetCurrentID reports.
            EventTargetCameraID.Clear();
            for (int ii = 0; ii < CameraID.Length; ii++)
            {
                EventTargetCameraID.Add(CameraID[ii]);
            }

            DateTime StartDT = new DateTime();
            DateTime EndDT = new DateTime();

            // 文字列をDateTime型に変換する
            try
            {
                // A string DateTime.Parse cannot read throws here and is reported as
                // ErrorType.Exception with the exception text. The state has not changed yet, so
                // no search status event is raised.
                StartDT = String2DateTimeUTC(start);
                EndDT = String2DateTimeUTC(end);
            }
            catch (Exception e)
            {
                ret = setEventError(ErrorType.Exception, e.ToString(), CameraID);
                return (ret);
            }

            // Equal start and end mean the whole recording history: the search runs from
            // OldestDate to the current UTC time.
            if (StartDT == EndDT)
            {
                StartDT = this.OldestDate;
                EndDT = DateTime.UtcNow;
            }
            // 条件の保存
            MetaDataSearchInfo.cameraID = (int)CameraID[0];
            MetaDataSearchInfo.startTime = StartDT;
            MetaDataSearchInfo.endTime = EndDT;
            MetaDataSearchInfo.type = type;
            MetaDataSearchInfo.syncmode = mode;

            // Entering SEARCH_SEARCHING raises the Searching status and also arms the cancel check
            // in searchForSearch, so it has to happen before the search starts.
            myStateChange(MyStateType.SEARCH_SEARCHING);

            if (mode == (int)SyncModeType.Sync)
            {
                // A negative result is the code of the first camera that failed. Cameras after it
                // are not searched, but the spans already found are still filtered into
                // SearchResult.
                int result = searchForSearch(CameraID, StartDT, EndDT, MetaDataList, MetaDataList_NoEndCut);

                // 検索エラー
                // エラーとしてイベント発生する処理だけ行って、サーチステータスはそのままでcallbackループを抜ける
                if (result < 0)
                {
                    ret = result;
                    setEventError((ErrorType)ret, "[" + this.IPAddr.ToString() + ":" + this.Port.ToString() + "]");
                }

                //検索終了
                myStateChange(MyStateType.SEARCH_COMPLETE);
                myStateChange(MyStateType.NO_OPERATION);
            }
            else
            {
                // 別スレッド起動
                // テキストボックスの値に同期するために、メインスレッドのコンテキストを取得する
                System.Threading.Tasks.TaskScheduler mainContext = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();

                // Asyncなので、無名デリゲートでTask開始

                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // Any exception from the search is caught and dropped here, so the task never
                    // faults and the continuation always runs.
                    try
                    {
                        int result = searchForSearch(CameraID, StartDT, EndDT, MetaDataList, MetaDataList_NoEndCut);

                        // 検索エラー
                        // エラーとしてイベント発生する処理だけ行って、サーチステータスはそのままでcallbackループを抜ける
                        if (result < 0)
                        {
                            ret = result;
                            setEventError((ErrorType)ret, "[" + this.IPAddr.ToString() + ":" + this.Port.ToString() + "]");
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }).ContinueWith
                (
                t =>
                {
                    //検索終了
                    myStateChange(MyStateType.SEARCH_COMPLETE);
                    // This continuation runs on the scheduler captured from the calling thread's
                    // synchronization context before the task started.
                    // TaskScheduler.FromCurrentSynchronizationContext throws when that thread has
                    // none, so async mode needs a caller such as a UI thread.
                    myStateChange(MyStateType.NO_OPERATION);
                },
                System.Threading.CancellationToken.None,
                System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                mainContext
                );
            }

            return ret;
        }

        /// <summary>
        /// Acts only while a search is running: it asks the server to cancel its metadata query and
        /// sets NO_OPERATION. searchForSearch sees that state before its next camera. The state
        /// change alone does not interrupt search for the camera currently being read.
        /// </summary>
        public int CancelSearch()
        {
            int err = 0;
            if (viServer == null)
            {
                err = setEventError(ErrorType.NotOpenedYet, "[CancelSearch]");
                return (err);
            }

            if (MyState == MyStateType.SEARCH_SEARCHING)
            {
                //サーバ検索キャンセル
                if (viServer != null)
                {
                    viServer.CancelGetVideoFilesMetadata();
                }


                //検索キャンセル
                myStateChange(MyStateType.NO_OPERATION);
            }

            return err;
        }

        /// <summary>
        /// Runs synchronously up to the start of the transfer. It validates arguments, prepares the
        /// target path, searches one camera's recordings, narrows the span to the recorded part,
        /// then starts the server download and the polling timer. The return covers only the start;
        /// completion arrives later as a DownloadStatus event from the timer.
        /// </summary>
        public int Download(uint CameraID, string start, string end, uint flag, string fileName
            , int audio = 0)
        {

            int err = 0;
            if (viServer == null)
            {
                err = setEventError(ErrorType.NotOpenedYet, "[Download]");
                return (err);
            }

            // The target list is set before validation, so even a rejected call replaces the
            // camera that GetCurrentID reports.
            EventTargetCameraID.Clear();
            EventTargetCameraID.Add(CameraID);

            if (String.IsNullOrEmpty(start))
            {
                err = setEventError(ErrorType.ParameterError, "start time is empty.");
                return (err);
            }

            if (String.IsNullOrEmpty(end))
            {
                err = setEventError(ErrorType.ParameterError, "end time is empty.");
                return (err);
            }

            if (String.IsNullOrEmpty(fileName))
            {
                err = setEventError(ErrorType.ParameterError, "fileName is empty.");
                return (err);
            }

            uint[] CameraIDs = new uint[] { CameraID }; //err時に渡す配列情報用

            DateTime StartDT = new DateTime();
            DateTime EndDT = new DateTime();
            // 文字列をDateTime型に変換する
            try
            {
                StartDT = String2DateTimeUTC(start);
                EndDT = String2DateTimeUTC(end);
            }
            catch (Exception e)
            {
                err = setEventError(ErrorType.Exception, e.ToString(), CameraIDs);
                return (err);
            }



            //指定したpathが存在するか確認する
            bool diExist = System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fileName));
            // Only the folder has to exist. An existing file at the given path is deleted next,
            // before any search, so it is gone even if a later step fails.
            if (diExist == false)
            {
                err = setEventError(ErrorType.DirectoryNotExist, fileName);
                return err;
            }
            //AVIファイル名で同名のファイルが存在するか

            bool fExist = System.IO.File.Exists(fileName);
            if (fExist == true)
            {
                System.IO.File.Delete(fileName);
            }

            // Any other extension is replaced with .avi, so clip.mp4 becomes clip.avi. The file is
            // then created or downloaded under the new name, and the timer looks for clip.inx
            // beside it.
            string exName = System.IO.Path.GetExtension(fileName);
            if (exName != ".avi")
            {
                fileName = System.IO.Path.ChangeExtension(fileName, ".avi");
            }



            myStateChange(MyStateType.DOWNLOAD_SEARCHING);
            // search moves the times to server time itself and fills MetaDataList with every span
            // of this camera, VMD and SCH alike. Only GetDownloadSpan applies the flag.
            int searchRet = search((int)CameraID, StartDT, EndDT, MetaDataList);
            if (searchRet < 0)
            {
                err = setEventError((ErrorType)searchRet, "[" + this.IPAddr.ToString() + ":" + this.Port.ToString() + "]", CameraIDs);
                myStateChange(MyStateType.NO_OPERATION);
                return err;
            }

            // false means no span of the requested kinds overlaps the request. The download then
            // becomes an empty file plus a NoDownload status, and 0 is returned.
            if (GetDownloadSpan(MetaDataList, ref StartDT, ref EndDT, flag) == false)
            {
                // ダウンロード0秒
                try
                {
                    System.IO.FileStream ZeroFileStream = System.IO.File.Create(fileName);

                    //後片付け
                    if (ZeroFileStream != null)
                    {
                        ZeroFileStream.Close();
                    }
                    setEventDownloadStatus(DownloadStatus.statusValue.NoDownload);
                    return 0;
                }
                catch (Exception e)
                {
                    err = setEventError(ErrorType.Exception, e.ToString());
                    return err;
                }
            }
            else
            {
                // Stored so the timer handler, which runs later on another thread, can find the
                // file path.
                downloadInfo.camera = (int)CameraID;
                downloadInfo.start = StartDT;
                downloadInfo.end = EndDT;
                downloadInfo.filepath = fileName;
                // Raises Downloading before the transfer starts. The timer later moves the state
                // to DOWNLOAD_COMPLETE, which raises NoDownload.
                myStateChange(MyStateType.DOWNLOAD_DOWNLOADING);
                err = download((int)CameraID, StartDT, EndDT, fileName);
                if (err != 0)
                {
                    myStateChange(MyStateType.NO_OPERATION);
                    return err;
                }

                // Started only after StartDownload reported success. Each tick checks
                // IsDownloading and re-arms the timer while it is true.
                TimerDownloadCheck.Start();
            }

            return err;
        }

        /// <summary>
        /// Moves straight to DOWNLOAD_COMPLETE, which raises NoDownload if a download was in
        /// progress. When the timer's next tick finds the transfer stopped, the state is no longer
        /// DOWNLOAD_DOWNLOADING, so no second event is raised.
        /// </summary>
        public int CancelDownload()
        {
            int err = 0;

            if (viServer == null)
            {
                err = setEventError(ErrorType.NotOpenedYet, "[CancelDownload]");
                return (err);
            }

            //ダウンロードキャンセル
            viServer.CancelDownload();
            myStateChange(MyStateType.DOWNLOAD_COMPLETE);
            return err;
        }



        // ズーム
        public int Zoom(uint CameraID, int dir)
        {
            int err = 0;
            // Speed is fixed at 50. Zoom has no Stop case, so PTZControl.Stop returns -1 and sends
            // no command. PanTilt, Iris and Focus do route Stop to StopCurrentPtzOperation.
            switch (dir)
            {
                case (int)PTZControl.ZoomIn:
                    StartPtzOperation((int)CameraID, "cmdZoomIn", 50);
                    break;
                case (int)PTZControl.ZoomOut:
                    StartPtzOperation((int)CameraID, "cmdZoomOut", 50);
                    break;
                default:
                    // 停止
                    err = -1;
                    break;
            }
            return err;
        }
        /// <summary>
        /// Maps PTZControl values to the command strings given to StartPtzOperation; the two
        /// downward diagonals use cmdDownLeft and cmdDownRight. Stop sends the stop for the tracked
        /// command to the camera passed here.
        /// </summary>
        public int PanTilt(uint CameraID, int dir, int speed)
        {
            int err = 0;
            switch (dir)
            {
                case (int)PTZControl.PanLeft:
                    // パン左
                    StartPtzOperation((int)CameraID, "cmdPanLeft", speed);
                    break;
                case (int)PTZControl.PanRight:
                    // パン右
                    StartPtzOperation((int)CameraID, "cmdPanRight", speed);
                    break;
                case (int)PTZControl.TiltUp:
                    // チルト上
                    StartPtzOperation((int)CameraID, "cmdTiltUp", speed);
                    break;
                case (int)PTZControl.TiltDown:
                    // チルト下
                    StartPtzOperation((int)CameraID, "cmdTiltDown", speed);
                    break;
                case (int)PTZControl.LeftUp:
                    // 左上
                    StartPtzOperation((int)CameraID, "cmdLeftUp", speed);
                    break;
                case (int)PTZControl.LeftDown:
                    // 左下
                    StartPtzOperation((int)CameraID, "cmdDownLeft", speed);
                    break;
                case (int)PTZControl.RightUp:
                    // 右上
                    StartPtzOperation((int)CameraID, "cmdRightUp", speed);
                    break;
                case (int)PTZControl.RightDown:
                    // 右下
                    StartPtzOperation((int)CameraID, "cmdDownRight", speed);
                    break;
                case (int)PTZControl.Stop:
                    StopCurrentPtzOperation((int)CameraID);
                    break;
                default:
                    // 停止
                    err = -1;
                    break;
            }
            return err;
        }

        public int Iris(uint CameraID, int dir)
        {
            // Uses a fixed speed of 50; ShutterOpen and ShutterClose start the iris commands, and
            // any value other than those and Stop returns -1.
            int err = 0;
            switch (dir)
            {
                case (int)PTZControl.ShutterOpen:
                    // IRIS開放
                    StartPtzOperation((int)CameraID, "cmdShutterOpen", 50);
                    break;
                case (int)PTZControl.ShutterClose:
                    // IRIS閉鎖
                    StartPtzOperation((int)CameraID, "cmdShutterClose", 50);
                    break;
                case (int)PTZControl.Stop:
                    StopCurrentPtzOperation((int)CameraID);
                    break;
                default:
                    // 停止
                    err = -1;
                    break;
            }
            return err;
        }

        public int Focus(uint CameraID, int dir)
        {
            int err = 0;
            switch (dir)
            {
                case (int)PTZControl.FocusNear:
                    // FOCUS近接側
                    StartPtzOperation((int)CameraID, "cmdFocusNear", 50);
                    break;
                case (int)PTZControl.FocusFar:
                    // FOCUS無限遠側
                    StartPtzOperation((int)CameraID, "cmdFocusFar", 50);
                    break;
                case (int)PTZControl.Stop:
                    StopCurrentPtzOperation((int)CameraID);
                    break;
                default:
                    // 停止
                    err = -1;
                    break;
            }
            return err;
        }

        /// <summary>
        /// Calls RecallPreset, which moves the camera to a stored preset; PresetReg stores one and
        /// PresetDel deletes one. While connected, these three return 0 whatever the server call
        /// did.
        /// </summary>
        public int PresetSet(uint CameraID, uint presetNo, string presetName)
        {
            int err = 0;
            if (viServer == null)
            {
                err = setEventError(ErrorType.NotOpenedYet, "[PresetSet]");
                return err;
            }
            // プリセットセット
            viServer.RecallPreset((int)CameraID, (int)presetNo, presetName);
            return err;
        }

        public int PresetReg(uint CameraID, uint presetNo, string presetName)
        {
            int err = 0;
            if (viServer == null)
            {
                err = setEventError(ErrorType.NotOpenedYet, "[PresetReg]");
                return err;
            }
            // プリセット登録
            viServer.SetPreset((int)CameraID, (int)presetNo, presetName);
            return err;
        }

        public int PresetDel(uint CameraID, uint presetNo, string presetName)
        {
            int err = 0;
            if (viServer == null)
            {
                err = setEventError(ErrorType.NotOpenedYet, "[PresetDel]");
                return err;
            }
            // プリセット削除
            viServer.DeletePreset((int)CameraID, (int)presetNo, presetName);
            return err;
        }
        /// <summary>
        /// Returns an empty list when not open and null when the server returns no list. Otherwise
        /// it returns one PresetInfo per IPCPreset, in the server's order, so callers must handle
        /// both the empty and the null case.
        /// </summary>
        public ArrayList PresetGet(uint CameraID)
        {
            ArrayList ppRet = new ArrayList();
            ppRet.Clear();
            if (viServer == null)
            {
                setEventError(ErrorType.NotOpenedYet, "[PresetGet]");
                return ppRet;
            }

            // プリセット取得
            ppRet = viServer.GetPTZPresets((int)CameraID);

            // PresentInfoに変換
            ArrayList retArray = null;
            if (ppRet != null)
            {
                retArray = new ArrayList();
                PresetInfo pi = null;
                foreach (IPCPreset p in ppRet)
                {
                    pi = new PresetInfo(p);
                    retArray.Add(pi);
                }
            }
            return retArray;
        }

        public int PresetReg(uint CameraID, uint presetNo)
        {
            int err = 0;

            return err;
        }

        //----------------------------------------------------------
        // 
        //----------------------------------------------------------
        public int IsDownloadVideoAudio(uint CameraIndex, string start, string end, uint flag)
        {
            int err = 0;

            return err;
        }
        //----------------------------------------------------------
        // 
        //----------------------------------------------------------
        public int SearchVideoAudioList(uint CameraIndex, string start, string end, uint flag
                 , ref List<DataInfo> vList, ref List<DataInfo> aList)
        {
            int err = 0;

            return err;
        }
        //----------------------------------------------------------
        // 
        //----------------------------------------------------------
        public int IntersectVideoAudioList(List<DataInfo> list1, List<DataInfo> list2, ref List<DataInfo> listnew)
        {
            int err = 0;

            return err;
        }


        //----------------------------------------------------------
        // static DLLはずし用新規追加
        //----------------------------------------------------------
        public int CameraID2Index(uint CameraID)
        {
            // Camera IDs are used as indexes unchanged, so these two conversions only cast between
            // uint and int; in the default unchecked context, IDs above int.MaxValue wrap to
            // negative values.
            return (int)(CameraID);
        }
        public uint Index2CameraID(int CameraIndex)
        {
            return (uint)CameraIndex;
        }

        /// <summary>
        /// Returns one flag per minute of the day read from datetimestring, at index hour * 60 +
        /// minute, so index 630 covers 10:30. The date goes to the server as month.day.year and is
        /// not shifted by the server offset. Returns null when not open or when parsing fails, and
        /// an empty array when the server has no tracker for that day.
        /// </summary>
        public bool[] SearchPerMinute(int cam, string datetimestring)
        {
            try
            {
                DateTime dt = DateTime.Parse(datetimestring);
                string date = dt.Month.ToString() + "." + dt.Day.ToString() + "." + dt.Year.ToString();
                if (viServer != null)
                {
                    VISvr.VideoPerMinute avms = viServer.GetDateTimeTracker(cam, date);
                    bool[] value = null;
                    if (avms != null)
                    {
                        value = new bool[1440];
                        try
                        {
                            for (int i = 0; i < 1440; i++)
                            {
                                // An exception here leaves the remaining entries false, and that
                                // partial array is still returned.
                                value[i] = avms.DoesVideoExist(i);
                            }
                        }
                        catch (Exception ex1)
                        {
                            ex1.ToString();
                        }
                    }
                    else
                        value = new bool[0];

                    return (value);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                ex.ToString();

                return (null);
            }
        }

        //---------------------------------------------------------------------------------------------
        // 
        //---------------------------------------------------------------------------------------------

        private struct RecordSeparatedTime
        {
            public DateTime dt;
            public bool isStart;
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so TimerEventDownloadCheck
        /// and the DownloadStatus event it raises run off the caller's thread.
        /// </summary>
        private void TimerSetup()
        {
            TimerDownloadCheck.Elapsed += new System.Timers.ElapsedEventHandler(TimerEventDownloadCheck);

            TimerDownloadCheck.Interval = 500;  // インターバル設定
        }

        private void TimerEventDownloadCheck(Object obj, System.EventArgs ea)
        {
            // The timer re-arms itself only while a download runs. Stopping it first keeps at most
            // one tick pending, even though AutoReset is left at its default of true.
            TimerDownloadCheck.Stop();

            if (viServer != null)
            {
                if (viServer.IsDownloading == true)
                {
                    TimerDownloadCheck.Start();
                }
                else
                {
                    //ディレクトリパスファイル名且つ拡張子を取り除いたファイル名を取得して、もしあれば.inxを削除
                    try
                    {
                        // The .inx file sits beside the download with the same base name, and it
                        // is removed only when the downloaded file itself exists.
                        if (System.IO.File.Exists(downloadInfo.filepath))
                        {
                            string tf = String.Empty;
                            tf += System.IO.Path.GetDirectoryName(downloadInfo.filepath);
                            tf += System.IO.Path.DirectorySeparatorChar;
                            tf += System.IO.Path.GetFileNameWithoutExtension(downloadInfo.filepath);
                            tf += ".inx";
                            // Up to three delete attempts, sleeping 100 ms after each failure. The
                            // loop ends as soon as the file no longer exists, and a file still
                            // present after the third attempt is left in place.
                            for (int i = 0; i < 3; i++)
                            {
                                try
                                {
                                    if (System.IO.File.Exists(tf))
                                    {
                                        System.IO.File.Delete(tf);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                catch (Exception e1)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // A CancelDownload has already moved the state on, so this completion event is
                    // raised only for downloads that ended without a cancel.
                    if (MyState == MyStateType.DOWNLOAD_DOWNLOADING)
                    {
                        myStateChange(MyStateType.DOWNLOAD_COMPLETE);
                    }
                }
            }
        }

        //----------------------------------------
        // ライブラリ内部で使われているローカル関数
        //----------------------------------------

        public void OnServerDisconnect(VISvr.DisconnectSituation ds)
        {
            // Both handled situations report ServerDisconnect with the address and port; any other
            // situation is ignored.
            switch (ds)
            {
                case VISvr.DisconnectSituation.GetServerLiveStream:
                    setEventError(ErrorType.ServerDisconnect, "[" + this.IPAddr.ToString() + ":" + this.Port.ToString() + "]");
                    break;
                case VISvr.DisconnectSituation.GetServerPlaybackStreamCmd:
                    setEventError(ErrorType.ServerDisconnect, "[" + this.IPAddr.ToString() + ":" + this.Port.ToString() + "]");
                    break;
            }
        }
        //-------------------------------

        //-------------------------------
        private int setEventError(ErrorType err, string str, uint[] CameraIDs = null)
        {
            // Always returns the code it was given, so callers can write return setEventError(...)
            // whether or not the event fires. The message is the enum name, plus a space and str
            // when str is not empty, for example NotOpenedYet [Search].
            if (evError == null)
                return ((int)err);
            if (ErrorEnable != (int)EventEnable.Enable)
                return ((int)err);
            string strErr = err.ToString();
            if (str.Length > 0)
            {
                strErr += " ";
                strErr += str;
            }
            try
            {
                // An exception from the subscriber is swallowed, so reporting an error cannot
                // itself fail the caller.
                evError(this, new ErrorArgs((int)err, strErr, this.IPAddr, CameraIDs));
            }
            catch (Exception e)
            {
            }
            CameraIDs = null;
            return ((int)err);
        }
        //-------------------------------

        private void setEventRecordStatus(RecordStatus.recTypeValue st, DateTime recDT, DateTime nextRecDT)
        {
            // DateTime.MinValue stands for no time and is sent as an empty string. Other times use
            // the yyyy/MM/dd HH:mm:ss pattern, whose / and : take the current culture's
            // separators.
            string recDate = "";
            string nextRecDate = "";
            if (recDT != DateTime.MinValue)
            {
                try
                {
                    recDate = recDT.ToString(YYYYMMDDHHMMSS);
                }
                catch (Exception e)
                {
                    recDate = recDT.ToString();
                }
            }
            if (nextRecDT != DateTime.MinValue)
            {
                try
                {
                    nextRecDate = nextRecDT.ToString(YYYYMMDDHHMMSS);
                }
                catch (Exception e)
                {
                    nextRecDate = nextRecDT.ToString();
                }
            }

            if (evRecordStatus == null)
                return;
            if (RecordStatusEnable != (int)EventEnable.Enable)
                return;

            try
            {
                evRecordStatus(this, new RecordStatus((long)st, recDate, 0, nextRecDate, 0));
            }
            catch (Exception e)
            {
            }
        }

        private void setEventDownloadStatus(DownloadStatus.statusValue st, int audio = 0)
        {
            if (evDownloadStatus == null)
                return;
            if (DownloadStatusEnable != (int)EventEnable.Enable)
                return;

            try
            {
                evDownloadStatus(this, new DownloadStatus((int)st, audio));
            }
            catch (Exception e)
            {
            }
        }

        private void setEventAlarm(int param, int value, uint length, uint[] camera, int time, UInt16 ms, Byte type, Byte flags, uint trigger, int time_end, UInt16 ms_end)
        {
            if (evAlarm == null)
                return;
            if (AlarmEnable != (int)EventEnable.Enable)
                return;
            // Stream IDs are sent as zeros, one for each camera in the alarm.
            int[] streamID = new int[camera.Length];
            AlarmType ate = new AlarmType(param, value, length, camera, time, ms, type, flags, trigger, time_end, ms_end, streamID);

            try
            {
                evAlarm(this, ate);
            }
            catch (Exception e)
            {
            }
            streamID = null;
            ate = null;
        }

        private void setEventSearchStatus(SearchStatus.SearchStatusType st)
        {
            if (evSearchStatus == null)
                return;
            if (SearchStatusEnable != (int)EventEnable.Enable)
                return;

            try
            {
                evSearchStatus(this, new SearchStatus((int)st));
            }
            catch (Exception e)
            {
            }
        }

        private int HIWORD(int w)
        {
            // Upper and lower 16 bits of an int: 0x00030002 gives HIWORD 3 and LOWORD 2, and the
            // mask keeps HIWORD within 0 to 0xFFFF even for a negative w.
            return ((w >> 16) & 0xFFFF);
        }
        private int LOWORD(int w)
        {
            return (w & 0xFFFF);
        }
        private DateTime String2DateTimeLocal(String datetimestring)
        {
            bool isUTC = false;

            // A U anywhere marks the text as UTC: every U becomes a space, and the parsed value is
            // converted to local time. Text without a U is returned as parsed.
            if ((datetimestring.IndexOf("U")) >= 0)
            {
                isUTC = true;
                datetimestring = datetimestring.Replace("U", " ");
            }

            DateTime dt = DateTime.Parse(datetimestring);
            if (isUTC == true)
                return (dt.ToLocalTime());
            else
                return (dt);
        }

        internal static DateTime String2DateTimeUTC(String datetimestring)
        {
            bool isUTC = false;

            // The reverse rule: text with a U is taken as already UTC and returned as parsed.
            // Other text is treated as local and passed through ToUniversalTime, so on a UTC+9
            // machine 10:00 becomes 01:00. DateTime.Parse throws on unreadable text, which Search
            // and Download catch and report as ErrorType.Exception.
            if ((datetimestring.IndexOf("U")) >= 0)
            {
                isUTC = true;
                datetimestring = datetimestring.Replace("U", " ");
            }

            DateTime dt = DateTime.Parse(datetimestring);
            if (isUTC == false)
                return (dt.ToUniversalTime());
            else
                return (dt);
        }

        // サーバタイムゾーン情報取得
        internal double GetServerTimeZone()
        {
            // プロセスのタイムゾーンで取る
            double Offset = TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes;

            // Minutes east of UTC. It starts from this process's standard offset, since
            // BaseUtcOffset ignores daylight saving. The second ;-separated field of the server's
            // TimeZoneInfo replaces it when that field parses as a number, so x;540 gives 540.
            // Every conversion in this class adds the offset to go to server time and subtracts it
            // to come back.
            try
            {
                if (viServerInfo != null)
                {
                    string[] strtz = viServerInfo.TimeZoneInfo.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    if (strtz != null)
                    {
                        if (strtz.Length >= 2)
                        {
                            double tz = 0.0;
                            if (double.TryParse(strtz[1], out tz))
                            {
                                Offset = tz;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }

            return Offset;
        }

        // デバイス内検索処理（録画有無を分単位で取得する）
        internal int search(int CameraID, DateTime StartDT, DateTime EndDT, List<MetaData> ResultList)
        {
            // VIParamに変換
            int ret = 0;
            // rtopgDayRet stays 0 unless a day's query returns null. It then becomes
            // ServerDisconnect, and the spans gathered so far are still returned in ResultList.
            int rtopgDayRet = 0;

            // Request times arrive in UTC, and adding the offset moves them to server time. The
            // loop below therefore walks server calendar days, and GetRecordingInfoPerDay converts
            // each day's spans back to UTC.
            double Offset = GetServerTimeZone();
            // サーバ
            StartDT = StartDT.AddMinutes(Offset);
            EndDT = EndDT.AddMinutes(Offset);

            // 初日見る
            DateTime fst = StartDT;

            // ここで一日分追加
            List<StartEndDateTimeAndRecType> sedtList = GetRecordingInfoPerDay(CameraID, fst);
            if (sedtList != null)
            {
                // Fetches one day after another until fst reaches the calendar day of EndDT, so a
                // request from 22:00 one day to 02:00 the next reads both days. fst keeps its time
                // of day, which is why the test compares dates rather than instants.
                while (fst < EndDT)
                {
                    if (fst.Year == EndDT.Year && fst.Month == EndDT.Month && fst.Day == EndDT.Day)
                    {
                        break;
                    }

                    fst = fst.AddDays(1);

                    List<StartEndDateTimeAndRecType> tmpList = GetRecordingInfoPerDay(CameraID, fst);
                    if (tmpList != null)
                    {
                        sedtList.AddRange(tmpList);
                    }
                    else
                    {
                        rtopgDayRet = (int)ErrorType.ServerDisconnect;
                        break;
                    }
                }
            }
            else
            {
                sedtList = new List<StartEndDateTimeAndRecType>();
                rtopgDayRet = (int)ErrorType.ServerDisconnect;
            }

            // 連続しているところは、まとめる
            List<StartEndDateTimeAndRecType> sedtList2 = sedtList;
            // Joins spans that touch to the millisecond: a day's last span ending 23:59:59.999 and
            // the next day's first span starting 00:00:00.000 become one. Only spans adjacent in
            // list order are joined, and tmpSeDT points at the last entry kept so its end can keep
            // growing.
            sedtList = new List<StartEndDateTimeAndRecType>();

            StartEndDateTimeAndRecType tmpSeDT = null;
            foreach (StartEndDateTimeAndRecType sedt in sedtList2)
            {
                if (tmpSeDT != null)
                {
                    if (tmpSeDT.end.AddMilliseconds(1) == sedt.start)
                    {
                        tmpSeDT.end = sedt.end;
                    }
                    else
                    {
                        sedtList.Add(sedt);
                    }
                }
                else
                {
                    sedtList.Add(sedt);
                }

                tmpSeDT = sedtList[sedtList.Count - 1];
            }

            // ResultList is cleared only now, so the caller's list keeps its old contents while
            // the days are being read.
            ResultList.Clear();
            foreach (StartEndDateTimeAndRecType sedt in sedtList)
            {
                MetaData wrk = new MetaData();
                wrk.CameraID = CameraID;
                wrk.StartTime = sedt.start; ;
                wrk.EndTime = sedt.end; ;
                wrk.RecordingType = sedt.rectype;
                wrk.ServerID = 0;
                wrk.FileID = 0;
                wrk.TotalFrames = 0;
                wrk.Flag = false;
                wrk.FileManipulationStatus = 0;
                ResultList.Add(wrk);
            }

            // On success the result is the number of spans. On failure it is the failure code,
            // with whatever spans were found before the failing day left in ResultList.
            if (rtopgDayRet == 0)
            {
                // 正常
                ret = ResultList.Count;
            }
            else
            {
                // 取得失敗
                ret = rtopgDayRet;
            }
            return ret;
        }

        /// <summary>
        /// Searches each camera in order into one combined list while MyState is still
        /// SEARCH_SEARCHING. It stops at the first camera that fails or once a cancel has changed
        /// the state, then filters the combined list and builds SearchResult. The return is the
        /// span count of the last camera searched, 0 if none was searched, or the failing camera's
        /// negative code.
        /// </summary>
        internal int searchForSearch(uint[] CameraIDs, DateTime SearchStartDT, DateTime SearchEndDT
            , List<MetaData> list, List<MetaData> list_noendcut)
        {
            // Result.MetaDataに、連続動画として検索結果を出す
            int ret = 0;

            list.Clear();
            foreach (uint cid in CameraIDs)
            {
                // CancelSearch sets NO_OPERATION, which is seen here before the next camera; a
                // camera already being read is finished first.
                if (MyState == MyStateType.SEARCH_SEARCHING)
                {
                    List<MetaData> tmplist = new List<MetaData>();
                    ret = search((int)cid, SearchStartDT, SearchEndDT, tmplist);

                    if (ret < 0)
                    {
                        // 検索中に担当カメラ見失った
                        break;
                    }

                    list.AddRange(tmplist);
                }
                else
                {
                    break;
                }
            }
            // 検索結果の、文字列差替え、結合などのフィルタ処理
            FilteringSearchResult(list, list_noendcut);  // listには末端カット後の結果が残り、list_noendcutにはカット前の結果が残る

            if (MyState == MyStateType.SEARCH_SEARCHING)
            {
                // SearchResultに結果をセットする
                SearchResult = ConvertResultString(list);
            }
            else
            {
                // 検索途中で止められた場合。
                if (this.EnableCancelSearchResult == (int)EventEnable.Enable)
                {
                    // 結果を削除する
                    SearchResult = String.Empty;
                }
                else
                {
                    // SearchResultに結果をセットする
                    SearchResult = ConvertResultString(list);
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps each row to a MetaData by column name. A missing column, or a DBNull value that
        /// fails its cast, throws, and that row is dropped without notice. Times are then moved
        /// from server time to UTC by subtracting the offset. The return is always 0.
        /// </summary>
        private int ConvVideoFilesMetaDataResultToMetaDataList(DataTable result, List<MetaData> list)
        {
            int ret = 0;

            list.Clear();

            // カメラタイムゾーンで帰ってくるので、DateTimeのKindはそのままでローカルタイムに直して返す
            if (result != null)
            {
                foreach (DataRow myRow in result.Rows)
                {
                    try
                    {
                        MetaData md = new MetaData();
                        // カラム取得
                        object stuff = myRow["CameraID"];
                        if (stuff != null)
                            md.CameraID = (int)stuff;
                        stuff = myRow["ServerID"];
                        if (stuff != null)
                            md.ServerID = (int)stuff;
                        stuff = myRow["FileID"];
                        if (stuff != null)
                            md.FileID = (int)stuff;
                        stuff = myRow["TotalFrames"];
                        if (stuff != null)
                            md.TotalFrames = (int)stuff;
                        stuff = myRow["StartTime"];
                        if (stuff != null)
                            md.StartTime = (DateTime)stuff;
                        stuff = myRow["EndTime"];
                        if (stuff != null)
                            md.EndTime = (DateTime)stuff;
                        stuff = myRow["RecordingType"];
                        if (stuff != null)
                            md.RecordingType = (int)stuff;
                        stuff = myRow["Flag"];
                        if (stuff != null)
                            md.Flag = (Boolean)stuff;
                        stuff = myRow["FileManipulationStatus"];
                        if (stuff != null)
                            md.FileManipulationStatus = (int)stuff;

                        list.Add(md);
                    }
                    catch (Exception e)
                    {

                    }
                }
            }

            double Offset = GetServerTimeZone();
            for (int ch1 = 0; ch1 < list.Count; ch1++)
            {
                MetaData md = list[ch1];
                // サーバ
                md.StartTime = md.StartTime.AddMinutes(-Offset);
                md.EndTime = md.EndTime.AddMinutes(-Offset);
                list[ch1] = md;
            }

            return ret;
        }

        // 検索結果の、文字列差替え、結合などのフィルタ処理
        internal int FilteringSearchResult(List<MetaData> list, List<MetaData> listBeforeCuttingEnd = null)
        {
            // 検索要求区間外のファイルは削除する
            DateTime ReqStartDT = MetaDataSearchInfo.startTime;
            // The bounds come from MetaDataSearchInfo rather than from the list, so this has to
            // follow the Search that stored them. A span is dropped only when it lies wholly
            // before the start or wholly after the end; a span that overlaps either bound is kept
            // whole.
            DateTime ReqEndDT = MetaDataSearchInfo.endTime;

            DateTime metaStartDT = DateTime.MinValue;
            DateTime metaEndDT = DateTime.MinValue;
            for (int ch1 = list.Count - 1; 0 <= ch1; ch1--)
            {
                metaStartDT = list[ch1].StartTime;
                metaEndDT = list[ch1].EndTime;

                if (metaStartDT < ReqStartDT && metaEndDT < ReqStartDT)
                {
                    // 検索要求開始時刻以前のファイルなので削除する
                    list.Remove(list[ch1]);
                }
                else if (ReqEndDT < metaStartDT && ReqEndDT < metaEndDT)
                {
                    // 検索要求時間以降のファイルなので削除する
                    list.Remove(list[ch1]);
                }
                else
                {
                }
            }

            // 検索種別と記録種別のOR検索
            for (int ch1 = list.Count - 1; 0 <= ch1; ch1--)
            {
                // A span survives when its RecordingType matches any set bit: VMD keeps type 1,
                // SCH keeps type 0, both bits keep both, and a type with neither bit removes every
                // span.
                bool bFlag = false;

                // VMD検索
                if ((MetaDataSearchInfo.type & (uint)SearchType.VMD) != 0x00)
                {
                    if (list[ch1].RecordingType == 1)
                        bFlag = true;
                }
                // 定時検索
                if ((MetaDataSearchInfo.type & (uint)SearchType.SCH) != 0x00)
                {
                    if (list[ch1].RecordingType == 0)
                        bFlag = true;
                }

                if (bFlag == false)
                {
                    list.Remove(list[ch1]);
                }
            }

            // The copy is taken after the area and type filters, so list_noendcut differs from
            // list only by the tail trim below.
            if (listBeforeCuttingEnd != null)
            {
                listBeforeCuttingEnd.Clear();
                listBeforeCuttingEnd.AddRange(list);
            }

            // 検索候補の末端削ること
            if (list.Count > 0)
            {
                // The cutoff is measured from the last entry's end, so with several cameras it
                // comes from the last camera searched. The walk back stops at the first entry that
                // ends at or before the cutoff, which relies on each camera's spans being in time
                // order as search builds them.
                DateTime tmpEndDT = list[list.Count - 1].EndTime;

                // (-1) をかけることで、負の値とする。
                int tmpSearchResultFilterEndTime = (this._SearchResultFilterEndTime * -1);
                tmpEndDT = tmpEndDT.AddSeconds(tmpSearchResultFilterEndTime);

                for (int ch1 = list.Count - 1; 0 <= ch1; ch1--)
                {
                    // Example with the default 60 s and spans 10:00–10:20 and 10:28:30–10:29:30.
                    // The cutoff is 10:28:30, and the last span does not start after it, so its
                    // end is cut to 10:28:30. The first span ends before the cutoff and stops the
                    // loop.
                    if (tmpEndDT < list[ch1].StartTime)
                    {
                        // 候補削除
                        list.RemoveAt(ch1);
                    }
                    else if (tmpEndDT < list[ch1].EndTime)
                    {
                        // 補正
                        // 末端メタ終了時刻を置き換える
                        MetaData tmp = list[ch1];
                        tmp.EndTime = tmpEndDT;
                        list[ch1] = tmp;

                        // 差し替えた結果、検索要求区間外となった場合は削除する
                        if (tmp.StartTime < ReqStartDT && tmp.EndTime < ReqStartDT)
                        {
                            // 検索要求開始時刻以前のファイルなので削除する
                            list.RemoveAt(ch1);
                        }
                        else if (ReqEndDT < tmp.StartTime && ReqEndDT < tmp.EndTime)
                        {
                            // 検索要求時間以降のファイルなので削除する
                            list.RemoveAt(ch1);
                        }
                    }
                    else
                    {
                        // 該当箇所なし
                        break;
                    }
                }
            }

            // Always returns 0; both lists are changed in place.
            return 0;
        }

        // 検索結果を文字列で返す
        private string ConvertResultString(List<MetaData> list)
        {
            // Each span becomes camera,start,end,kind,0,offset,0 plus CRLF, with times as
            // yyyy/MM/dd HH:mm:ss. kind is VMD only for type-1 spans when the stored search type
            // has the VMD bit, and SCH otherwise. An empty list gives an empty string; a
            // formatting failure raises an error event and returns null, which SearchResult then
            // holds.
            try
            {
                // 結果作成
                string results = String.Empty;
                foreach (MetaData meta in list)
                {
                    results += meta.CameraID.ToString();
                    results += ",";
                    results += meta.StartTime.ToString(YYYYMMDDHHMMSS);
                    results += ",";
                    results += meta.EndTime.ToString(YYYYMMDDHHMMSS);
                    results += ",";

                    if (meta.RecordingType == 1 && ((MetaDataSearchInfo.type & (uint)SearchType.VMD) != 0x00))
                        results += "VMD"; // モーション検索指定時のモーション録画はVMDを表示する
                    else
                        results += "SCH";
                    results += ",";

                    results += "0"; // Audio 

                    results += ",";

                    try
                    {
                        // The offset in minutes is rounded to an int and printed as hours and
                        // minutes, so 540 prints 09:00 and 330 prints 05:30; the field becomes
                        // 00:00 if this throws.
                        TimeSpan ts = new TimeSpan(0, Convert.ToInt32(GetServerTimeZone()), 0);
                        results += ts.ToString(@"hh\:mm");
                    }
                    catch (Exception e)
                    {
                        results += "00:00";
                    }

                    results += ",";
                    results += "0"; // CameraHour
                    results += "\r\n";
                }

                return results;
            }
            catch (Exception e)
            {
                // 検索成功したのに結果文字列の作成でエラーがでちゃった
                setEventError(ErrorType.Exception, e.ToString(), EventTargetCameraID.ToArray());
                return null;
            }
        }

        // 録画情報取得のTool
        // 1日分の録画情報を1分単位の配列情報で取得する
        private List<StartEndDateTime> GetDayMinuteRecordInfo(int CameraID, DateTime dt)
        {
            // Turns the server's per-minute flags for one day into spans: minutes 630 to 659
            // flagged give 10:30:00 to 10:59:59, with no milliseconds on the end. Failures,
            // including a closed connection, give an empty list, and spans are moved from server
            // time to UTC before return.
            List<StartEndDateTime> resultArray = new List<StartEndDateTime>();

            try
            {
                //指定した日付の録画情報を取得する
                string date = dt.Month.ToString() + "." + dt.Day.ToString() + "." + dt.Year.ToString();
                VISvr.VideoPerMinute avms = viServer.GetDateTimeTracker(CameraID, date);
                if (avms != null)
                {
                    try
                    {
                        // 指定した日付の0時から23:59まで、1分ごとに録画状態（あり、なし)を読み込む
                        StartEndDateTime sEDTime = null;
                        bool bStarting = false;

                        for (int i = 0; i < 1440; i++)
                        {
                            bool bFlag = avms.DoesVideoExist(i);

                            if (bStarting == false)
                            {
                                if (bFlag == true)
                                {
                                    // 録画開始を記憶
                                    sEDTime = new StartEndDateTime();
                                    sEDTime.start = new DateTime(dt.Year, dt.Month, dt.Day, i / 60, i % 60, 0);
                                }
                            }
                            else
                            {
                                if (bFlag == false)
                                {
                                    // 録画終了した前の時間を元に終了時刻を記憶する
                                    sEDTime.end = new DateTime(dt.Year, dt.Month, dt.Day, (i - 1) / 60, (i - 1) % 60, 59);
                                    resultArray.Add(sEDTime);
                                    sEDTime = null;
                                }
                            }

                            bStarting = bFlag;
                        }
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            double Offset = GetServerTimeZone();
            foreach (StartEndDateTime sedt in resultArray)
            {
                sedt.start = sedt.start.AddMinutes(-Offset);
                sedt.end = sedt.end.AddMinutes(-Offset);
            }

            return resultArray;
        }

        // 録画情報取得のTool
        // 1日分の録画情報を1分単位の配列情報で取得し、録画ファイル情報とモーションディテクト情報で補正する
        private List<StartEndDateTimeAndRecType> GetRecordingInfoPerDay(int CameraID, DateTime dt)
        {
            // Builds provisional minute spans for one server day, then has MergeInfo refine them
            // with that day's recording-file and motion tables. null means the tracker, the file
            // query or the motion query returned nothing, which search reports as
            // ServerDisconnect. An exception instead leaves an empty or partial list. Returned
            // spans are in UTC.
            List<StartEndDateTimeAndRecType> tmpResultArray = new List<StartEndDateTimeAndRecType>();
            List<StartEndDateTimeAndRecType> resultArray = new List<StartEndDateTimeAndRecType>();

            DataSet dsRecInfo = null;
            DataSet dsMotionInfo = null;

            try
            {
                //指定した日付の録画情報を取得する
                string date = dt.Month.ToString() + "." + dt.Day.ToString() + "." + dt.Year.ToString();

                // 分単位情報取得
                VISvr.VideoPerMinute avms = viServer.GetDateTimeTracker(CameraID, date);
                if (avms == null)
                {
                    return null;
                }

                if (avms != null)
                {
                    try
                    {
                        // 指定した日付の0時から23:59まで、1分ごとに録画状態（あり、なし)を読み込む
                        StartEndDateTimeAndRecType sEDTime = null;
                        bool bStarting = false;

                        for (int i = 0; i < 1440; i++)
                        {
                            bool bFlag = avms.DoesVideoExist(i);

                            if (bStarting == false)
                            {
                                if (bFlag == true)
                                {
                                    // 録画開始を記憶
                                    sEDTime = new StartEndDateTimeAndRecType();
                                    // A span opened at minute i starts at i / 60 hours and i % 60
                                    // minutes, so i = 630 gives 10:30:00.000. It is typed 0 (SCH)
                                    // until MergeInfo finds motion in it.
                                    sEDTime.start = new DateTime(dt.Year, dt.Month, dt.Day, i / 60, i % 60, 0, 0);
                                    sEDTime.rectype = 0;      // 1分単位の時間あり情報なので定時録画情報
                                }
                            }
                            else
                            {
                                // The span closes at second 59.999 of the last flagged minute, so
                                // minutes 630 to 659 give 10:30:00.000 to 10:59:59.999. That
                                // ending lets search join it with a span that starts on the next
                                // millisecond.
                                if (bFlag == false)
                                {
                                    // 録画終了した前の時間を元に終了時刻を記憶する
                                    sEDTime.end = new DateTime(dt.Year, dt.Month, dt.Day, (i - 1) / 60, (i - 1) % 60, 59, 999);
                                    tmpResultArray.Add(sEDTime);
                                    sEDTime = null;
                                }
                            }

                            bStarting = bFlag;
                        }

                        // 23:59まで録画が続いている場合
                        if (bStarting == true)
                        {
                            // A span still open after minute 1439 is closed at 23:59:59.999, so it
                            // can join the next day's span that starts at midnight.
                            if (sEDTime != null)
                            {
                                sEDTime.end = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59, 999);
                                tmpResultArray.Add(sEDTime);
                                sEDTime = null;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                    }
                }

                // 録画ファイル情報取得して内容を吸収する
                DateTime day = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, 0);
                // The file and motion queries cover this whole day, midnight to the next midnight,
                // with both bounds formatted by DateTime.ToString in the current culture.
                DateTime nextday = day.AddDays(1);
                String timeExpressStr = day.ToString();
                String nextDayExpressStr = nextday.ToString();
                dsRecInfo = viServer.GetRecordingInfo(CameraID, timeExpressStr, nextDayExpressStr);
                if (dsRecInfo == null)
                {
                    return null;
                }

                // モーションディテクト情報取得して内容を吸収する
                dsMotionInfo = viServer.GetMotionDetectInfo(CameraID, timeExpressStr, nextDayExpressStr);
                if (dsMotionInfo == null)
                {
                    return null;
                }

                // 上の暫定情報を正と考えて補正する
                MergeInfo(ref tmpResultArray, ref dsRecInfo, ref dsMotionInfo, ref resultArray);
            }
            catch (Exception e)
            {
                e.ToString();
            }

            double Offset = GetServerTimeZone();
            foreach (StartEndDateTimeAndRecType sedt in resultArray)
            {
                sedt.start = sedt.start.AddMinutes(-Offset);
                sedt.end = sedt.end.AddMinutes(-Offset);
            }

            return resultArray;
        }

        // 録画情報マージ
        // 分単位録画情報を暫定情報とし、録画ファイル情報で開始・終了時刻を秒単位に補正したうえで、
        // モーションディテクト情報に該当する区間をモーション録画として振り分ける
        private void MergeInfo(ref List<StartEndDateTimeAndRecType> minuteList, ref DataSet dsRecInfo, ref DataSet dsMotionInfo, ref List<StartEndDateTimeAndRecType> resultList)
        {
            // With no minute spans there is nothing to refine, and resultList stays empty even
            // when files or motion exist.
            if (minuteList.Count <= 0)
                return;

            // 録画ファイル情報
            List<StartEndDateTimeAndRecType> recFileList = new List<StartEndDateTimeAndRecType>();
            if (dsRecInfo != null)
            {
                if (dsRecInfo.Tables.Count > 0)
                {
                    // Only the first table of each DataSet is read, and rows missing either time
                    // are skipped.
                    foreach (DataRow row in dsRecInfo.Tables[0].Rows)
                    {
                        DateTime? dtStart = row.Field<DateTime?>("StartTime");
                        DateTime? dtEnd = row.Field<DateTime?>("EndTime");

                        if (dtStart.HasValue == true && dtEnd.HasValue == true)
                        {
                            try
                            {
                                StartEndDateTimeAndRecType wrk = new StartEndDateTimeAndRecType();
                                wrk.start = dtStart.Value;
                                wrk.end = dtEnd.Value;
                                recFileList.Add(wrk);
                                wrk = null;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // モーションディテクト情報
            List<StartEndDateTimeAndRecType> motionList = new List<StartEndDateTimeAndRecType>();
            if (dsMotionInfo != null)
            {
                if (dsMotionInfo.Tables.Count > 0)
                {
                    foreach (DataRow row in dsMotionInfo.Tables[0].Rows)
                    {
                        DateTime? dtStart = row.Field<DateTime?>("StartTime");
                        DateTime? dtEnd = row.Field<DateTime?>("EndTime");

                        if (dtStart.HasValue == true && dtEnd.HasValue == true)
                        {
                            try
                            {
                                StartEndDateTimeAndRecType wrk = new StartEndDateTimeAndRecType();
                                wrk.start = dtStart.Value;
                                wrk.end = dtEnd.Value;
                                motionList.Add(wrk);
                                wrk = null;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            //--------------------------------------
            DebugOutputForRecInfo("-------------------------------------------------------");
            DebugOutputForRecInfo("分単位録画情報");
            foreach (StartEndDateTimeAndRecType enty in minuteList)
            {
                DebugOutputForRecInfo(enty.start.ToString("yyyy-MM-dd HH:mm:ss.fff") + " - " + enty.end.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            DebugOutputForRecInfo("-------------------------------------------------------");

            DebugOutputForRecInfo("-------------------------------------------------------");
            DebugOutputForRecInfo("録画ファイル情報");
            foreach (StartEndDateTimeAndRecType enty in recFileList)
            {
                DebugOutputForRecInfo(enty.start.ToString("yyyy-MM-dd HH:mm:ss.fff") + " - " + enty.end.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            DebugOutputForRecInfo("-------------------------------------------------------");
            DebugOutputForRecInfo("-------------------------------------------------------");
            DebugOutputForRecInfo("モーションディテクト情報");
            foreach (StartEndDateTimeAndRecType enty in motionList)
            {
                DebugOutputForRecInfo(enty.start.ToString("yyyy-MM-dd HH:mm:ss.fff") + " - " + enty.end.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            DebugOutputForRecInfo("-------------------------------------------------------");

            //--------------------------------------

            // 録画ファイルの開始時刻で分単位録画情報の開始時刻を補正する
            DateTime? membPrev = null;
            // First pass, files in order. A file that starts more than a second after the previous
            // file ends begins a new stretch, and its start moves the start of the minute span
            // containing it, for example 10:31:00 becomes 10:31:08. Files that continue the
            // previous one leave the span as it is.
            foreach (StartEndDateTimeAndRecType enty in recFileList)
            {
                if (membPrev.HasValue == false || (membPrev.HasValue == true && GetDiffSec(enty.start, membPrev) > 1))
                {
                    // 前のファイルと連続していない場合は分単位録画情報のStart情報を書き換える
                    AdjustStartEndTime(enty.start, ref minuteList, (int)DirectionType.Normal);
                }

                membPrev = enty.end;
            }

            // 録画ファイルの終了時刻で分単位録画情報の終了時刻を補正する
            DateTime? memaPrev = null;
            // Second pass, over the files from last to first, so memaPrev holds the start of the
            // following file. An end that does not run straight into that start moves the end of
            // the span containing it, for example 10:59:59.999 becomes 10:58:12.
            recFileList.Reverse();
            foreach (StartEndDateTimeAndRecType enty in recFileList)
            {
                // A file whose start equals its end sets the end of the last minute span to
                // DateTime.Now and marks it adjusted, so no later file changes that end.
                if (enty.start == enty.end)
                {
                    // 録画中のファイルは分単位録画情報の最終行の終了時刻を現在時刻とする
                    int maxIndex = minuteList.Count - 1;
                    minuteList[maxIndex].end = DateTime.Now;
                    minuteList[maxIndex].fAdjustEnd = true;
                }
                else
                {
                    if (memaPrev.HasValue == false || (memaPrev.HasValue == true && GetDiffSec(memaPrev, enty.end) > 1))
                    {
                        // 次のファイルと連続していない場合は分単位録画情報のEnd情報を書き換える
                        AdjustStartEndTime(enty.end, ref minuteList, (int)DirectionType.Reverse);
                    }
                }

                memaPrev = enty.start;
            }
            // The reverse is undone so the gap pass sees the files in their original order.
            recFileList.Reverse();

            memaPrev = null;
            // Third pass: a minute span lying wholly between one file's end and the next file's
            // start has no file behind it and is removed.
            foreach (StartEndDateTimeAndRecType enty in recFileList)
            {
                if (memaPrev.HasValue == true)
                {
                    if (minuteList.Count > 0)
                    {
                        for (int ch1 = minuteList.Count - 1; 0 <= ch1; ch1--)
                        {
                            if (memaPrev <= minuteList[ch1].start && minuteList[ch1].end <= enty.start)
                            {
                                // 録画ファイルの隙間にある分単位情報を削除
                                DebugOutputForRecInfo("分単位情報削除 " + minuteList[ch1].start.ToString() + " - " + minuteList[ch1].end.ToString());
                                minuteList.Remove(minuteList[ch1]);
                            }
                        }
                    }
                }

                memaPrev = enty.end;
            }

            //--------------------------------------
            DebugOutputForRecInfo("-------------------------------------------------------");
            DebugOutputForRecInfo("録画ファイル情報で補正後の分単位録画情報");
            foreach (StartEndDateTimeAndRecType enty in minuteList)
            {
                DebugOutputForRecInfo(enty.start.ToString("yyyy-MM-dd HH:mm:ss.fff") + " - " + enty.end.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            DebugOutputForRecInfo("-------------------------------------------------------");
            //--------------------------------------

            //ディテクト有無情報で補正する
            bool bFlag = false;
            // index1 is the first minute span not yet written to resultList. bFlag records whether
            // motion produced any entry at all.
            int index1 = 0;
            if (0 < motionList.Count)
            {
                //ディテクトデータが1つ以上ある場合
                //ディテクトのスタートタイムとエンドタイムを含む分単位のリストのIndexを探す
                foreach (StartEndDateTimeAndRecType mentry in motionList)
                {
                    int index1Start = -1;
                    int index1End = -1;
                    // Each end of a motion span is looked up separately. When only one end falls
                    // inside a span, that span is used for both; a motion span touching no span is
                    // skipped.
                    index1Start = GetIncludedIndex(mentry.start, ref minuteList);
                    index1End = GetIncludedIndex(mentry.end, ref minuteList);
                    if (index1Start < 0 && 0 <= index1End)
                        index1Start = index1End;
                    else if (0 <= index1Start && index1End < 0)
                        index1End = index1Start;

                    //ディテクトの開始と終了の間にある分単位録画情報を振り分ける
                    if (0 <= index1Start && 0 <= index1End)
                    {
                        //前回処理位置からディテクト開始位置までの分単位録画情報を追加する
                        for (int index0 = 0; index0 < minuteList.Count; index0++)
                        {
                            // Spans between the previous motion and this one are written first,
                            // typed 1 like the motion entries.
                            if (index1Start == index0)
                                break;

                            if (index0 >= index1 && index0 < index1Start)
                            {
                                bFlag = true;
                                StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();
                                addEntry.start = minuteList[index0].start;
                                addEntry.end = minuteList[index0].end;
                                addEntry.rectype = 1;       //元々録画がなかったので不明だがモーションとする
                                addEntry.fAdjustStart = minuteList[index0].fAdjustStart;
                                addEntry.fAdjustEnd = minuteList[index0].fAdjustEnd;

                                resultList.Add(addEntry);
                                addEntry = null;
                            }
                        }

                        // Motion within one span: the entry is the motion span itself. Its start
                        // is raised to the span's start when the motion began earlier; otherwise
                        // its end is lowered to the span's end when the motion ran past it.
                        if (index1Start == index1End)
                        {
                            //見つけたIndexが同じ場合
                            bFlag = true;
                            StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();
                            addEntry.fAdjustStart = false;
                            addEntry.fAdjustEnd = false;
                            DateTime toStart = mentry.start;
                            DateTime toEnd = mentry.end;

                            if (mentry.start < minuteList[index1Start].start)
                            {
                                toStart = minuteList[index1Start].start;
                                addEntry.fAdjustStart = true;
                            }
                            else if (mentry.end > minuteList[index1Start].end)
                            {
                                toEnd = minuteList[index1Start].end;
                                addEntry.fAdjustEnd = true;
                            }

                            addEntry.start = toStart;
                            addEntry.end = toEnd;
                            addEntry.rectype = 1;

                            resultList.Add(addEntry);
                            addEntry = null;
                        }
                        else
                        {
                            // Motion across several spans gives one entry per span: the first
                            // starts at the motion start, the last ends at the motion end, and the
                            // spans between are copied whole. Example: spans 10:00–10:29:59.999
                            // and 10:40–10:59:59.999 with motion 10:10–10:45 give
                            // 10:10–10:29:59.999 and 10:40–10:45, both type 1.
                            for (int index2 = index1Start; index2 <= index1End; index2++)
                            {
                                bFlag = true;
                                StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();

                                if (index2 == index1Start)
                                {
                                    addEntry.start = mentry.start;
                                    addEntry.end = minuteList[index2].end;
                                }
                                else if (index2 == index1End)
                                {
                                    addEntry.start = minuteList[index2].start;
                                    addEntry.end = mentry.end;
                                }
                                else
                                {
                                    addEntry.start = minuteList[index2].start;
                                    addEntry.end = minuteList[index2].end;
                                }

                                addEntry.rectype = 1;
                                addEntry.fAdjustStart = false;
                                addEntry.fAdjustEnd = false;

                                resultList.Add(addEntry);
                                addEntry = null;
                            }
                        }
                    }

                    // An unmatched span has index1End -1 and leaves index1 where it was.
                    if (0 <= index1End)
                        index1 = index1End + 1;
                }

                // Spans after the last matched motion keep their own type, normally 0. They are
                // copied here only when motion produced at least one entry; otherwise the branch
                // below copies every span.
                if (bFlag == true && index1 <= minuteList.Count - 1)
                {
                    //残りの分単位録画情報を作る処理
                    for (int index2 = index1; index2 < minuteList.Count; index2++)
                    {
                        StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();

                        addEntry.start = minuteList[index2].start;
                        addEntry.end = minuteList[index2].end;
                        addEntry.rectype = minuteList[index2].rectype;
                        addEntry.fAdjustStart = false;
                        addEntry.fAdjustEnd = false;

                        resultList.Add(addEntry);
                        addEntry = null;
                    }
                }
            }

            // With no motion rows, or none inside a span, the refined minute spans become the
            // result unchanged, with their adjust flags cleared.
            if (bFlag == false)
            {
                //ディテクトによる振り分けがなかった場合は分単位録画情報をそのまま使う
                for (int index2 = 0; index2 < minuteList.Count; index2++)
                {
                    StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();

                    addEntry.start = minuteList[index2].start;
                    addEntry.end = minuteList[index2].end;
                    addEntry.rectype = minuteList[index2].rectype;
                    addEntry.fAdjustStart = false;
                    addEntry.fAdjustEnd = false;

                    resultList.Add(addEntry);
                    addEntry = null;
                }
            }

            //-------------------------
            DebugOutputForRecInfo("-------------------------------------------------------");
            DebugOutputForRecInfo("最終結果");
            foreach (StartEndDateTimeAndRecType enty in resultList)
            {
                DebugOutputForRecInfo(enty.start.ToString("yyyy-MM-dd HH:mm:ss.fff") + " - " + enty.end.ToString("yyyy-MM-dd HH:mm:ss.fff") + " type="+enty.rectype.ToString());
            }
            DebugOutputForRecInfo("-------------------------------------------------------");
        }

        /// <summary>
        /// The body is empty, so the messages MergeInfo builds go nowhere, although the strings are
        /// still built.
        /// </summary>
        private void DebugOutputForRecInfo(string debugMes)
        {

        }

        /// <summary>
        /// 対象の日時情報を含む分単位情報のIndexを返す（見つからない場合は-1）
        /// </summary>
        /// <param name="sDttm"></param>
        /// <param name="minuteList"></param>
        /// <returns></returns>
        private int GetIncludedIndex(DateTime sDttm, ref List<StartEndDateTimeAndRecType> minuteList)
        {
            // Bounds are inclusive and the first match wins; every call scans from index 0.
            int IncludedIndex = -1;
            //分割listで検査する
            for (int i = 0; i < minuteList.Count; i++)
            {
                if (minuteList[i].start <= sDttm && sDttm <= minuteList[i].end)
                {
                    IncludedIndex = i;
                    break;
                }
            }

            return IncludedIndex;
        }

        private void AdjustStartEndTime(DateTime adjustDttm, ref List<StartEndDateTimeAndRecType> minuteList, int kind)
        {
            // Moves the start (Normal) or end (Reverse) of the first span containing adjustDttm to
            // exactly that time, unless that side was already adjusted. So in each pass the first
            // file that reaches a span sets its boundary.
            bool bFind = false;

            if (minuteList.Count <= 0)
                return;

            foreach (StartEndDateTimeAndRecType enty in minuteList)
            {
                if (kind == (int)DirectionType.Normal)
                {
                    if (enty.start <= adjustDttm && enty.end >= adjustDttm)
                    {
                        //開始時刻を補正する　例：10:31 - 10:59 → 10:31:08 - 10:59
                        if (enty.fAdjustStart == false)
                        {
                            enty.start = adjustDttm;
                            enty.fAdjustStart = true;
                        }
                        bFind = true;
                        break;
                    }
                }
                else
                {
                    if (enty.start <= adjustDttm && enty.end >= adjustDttm)
                    {
                        //終了時刻を補正する　例：10:30 - 10:49 → 10:30 - 10:48:27
                        if (enty.fAdjustEnd == false)
                        {
                            enty.end = adjustDttm;
                            enty.fAdjustEnd = true;
                        }
                        bFind = true;
                        break;
                    }
                }
            }

            // A time outside every span matters only at the edges. A start before the first span
            // pulls that span's start earlier, and an end after the last span pushes that span's
            // end later. A time in a gap between spans changes nothing.
            if (bFind == false)
            {
                //未発見時は、先頭より前または末尾より後ろの場合に範囲を広げる
                if (kind == (int)DirectionType.Normal)
                {
                    StartEndDateTimeAndRecType hajimaru = minuteList[0];
                    if (hajimaru.start > adjustDttm)
                    {
                        if (hajimaru.fAdjustStart == false)
                        {
                            hajimaru.start = adjustDttm;
                            hajimaru.fAdjustStart = true;
                        }
                    }
                }
                else
                {
                    StartEndDateTimeAndRecType owaru = minuteList[minuteList.Count - 1];
                    if (owaru.end < adjustDttm)
                    {
                        if (owaru.fAdjustEnd == false)
                        {
                            owaru.end = adjustDttm;
                            owaru.fAdjustEnd = true;
                        }
                    }
                }
            }
        }

        private int GetDiffSec(DateTime? dtLarge, DateTime? dtSmall)
        {
            // Returns the Seconds component of dtLarge - dtSmall, raised to 1 when that component
            // is 0 but milliseconds remain: 2.3 s gives 2, 0.4 s gives 1, exactly 0 gives 0. A
            // missing value gives 0, which MergeInfo treats as continuous.
            int diff = 0;

            try
            {
                if (dtLarge.HasValue == false || dtSmall.HasValue == false)
                    return 0;

                TimeSpan ts = dtLarge.Value - dtSmall.Value;
                diff = ts.Seconds;
                if (diff == 0)
                {
                    if (ts.Milliseconds > 0)
                        diff = 1;
                }
            }
            catch
            {
            }

            return diff;
        }

        internal int download(int camera, DateTime start, DateTime end, String filepath)
        {
            int err = 0;

            // The times come in as UTC and are shifted to server time here, the same shift that
            // search applies. The result is 0 or DownloadError.
            double Offset = GetServerTimeZone();

            // サーバ
            start = start.AddMinutes(Offset);
            end = end.AddMinutes(Offset);

            // The credentials are passed decoded through the public properties. A false return is
            // reported as DownloadError, which Download returns without starting its polling timer.
            bool brtl = viServer.StartDownload(camera, UserName, Password, IPAddr, Port, start, end, filepath, 0, false, false);

            if (brtl == false)
            {
                err = setEventError(ErrorType.DownloadError, "[VISvr.StartDownload]");
            }
            return err;
        }

        internal bool GetDownloadSpan(List<MetaData> list, ref DateTime StartTime, ref DateTime EndTime, uint flag)
        {
            // Finds the first run of spans of the requested kinds that overlaps StartTime–EndTime.
            // Spans of other kinds are skipped until a match is found; after that, the first one
            // ends the run. The request is then clipped to the run, so 09:00–12:00 with matching
            // spans 10:00–10:30 and 10:30–11:15 becomes 10:00–11:15. It returns false, with the
            // times unchanged, when nothing matches or the list is empty.
            if (list.Count > 0)
            {
                // 見つけた最初と最後のデータ
                DateTime SearchStartTime = DateTime.MinValue;
                DateTime SearchEndTime = DateTime.MinValue;

                // 検索開始～検索終了
                foreach (MetaData data in list)
                {
                    bool inKind = false;
                    // ダウンロード要求種別と録画種別を比較する
                    // VMD検索
                    if ((flag & ((uint)SearchType.VMD)) != 0x00)
                    {
                        if (data.RecordingType == 1)
                            inKind = true;
                    }
                    // 定時検索
                    if ((flag & ((uint)SearchType.SCH)) != 0x00)
                    {
                        if (data.RecordingType == 0)
                            inKind = true;
                    }

                    if (inKind == false)
                    {
                        if (SearchStartTime != DateTime.MinValue && SearchEndTime != DateTime.MinValue)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if ((data.StartTime < StartTime) && (data.EndTime < StartTime))
                        {
                            continue;	// 該当区間外
                        }
                        else if ((EndTime < data.StartTime) && (EndTime < data.EndTime))
                        {
                            continue;  // 該当区間外
                        }

                        if (SearchStartTime == DateTime.MinValue)
                            SearchStartTime = data.StartTime;

                        SearchEndTime = data.EndTime;
                    }
                }

                if (SearchStartTime == DateTime.MinValue || SearchEndTime == DateTime.MinValue)
                {
                    return false;
                }

                if (StartTime < SearchStartTime)
                {
                    StartTime = SearchStartTime;
                }
                if (SearchEndTime < EndTime)
                {
                    EndTime = SearchEndTime;
                }

                return true;
            }

            return false;
        }

        private void myStateChange(MyStateType nextSt)
        {
            // The state is assigned before any event fires, so handlers already see the new
            // MyState. Events fire only on real transitions: Searching and Downloading when
            // entered from another state, SearchComplete only from SEARCH_SEARCHING, and
            // NoDownload only from DOWNLOAD_DOWNLOADING.
            try
            {
                MyStateType prevSt = MyState;

                MyState = nextSt;

                // 必要であればステータス変更時に処理を行う

                switch (nextSt)
                {
                    //----------------------------
                    // ライブ
                    //----------------------------
                    case MyStateType.LIVE:
                        break;
                    //----------------------------
                    // 再生
                    //----------------------------
                    case MyStateType.PLAY_SEARCHING:
                    case MyStateType.PLAY_GOING:
                        break;
                    case MyStateType.PLAY_PAUSE:
                        break;
                    case MyStateType.PLAY_END:
                        break;

                    //----------------------------
                    // 検索
                    //----------------------------
                    case MyStateType.SEARCH_SEARCHING:
                        if (prevSt != MyStateType.SEARCH_SEARCHING) setEventSearchStatus(SearchStatus.SearchStatusType.Searching);
                        break;
                    case MyStateType.SEARCH_COMPLETE:
                        if (prevSt == MyStateType.SEARCH_SEARCHING) setEventSearchStatus(SearchStatus.SearchStatusType.SearchComplete);
                        break;
                    //----------------------------
                    // ダウンロード
                    //----------------------------
                    case MyStateType.DOWNLOAD_DOWNLOADING:
                        if (prevSt != MyStateType.DOWNLOAD_DOWNLOADING) setEventDownloadStatus(DownloadStatus.statusValue.Downloading, 0);
                        break;
                    case MyStateType.DOWNLOAD_COMPLETE:
                        if (prevSt == MyStateType.DOWNLOAD_DOWNLOADING) setEventDownloadStatus(DownloadStatus.statusValue.NoDownload, 0);
                        break;

                    //----------------------------
                    // 何もしていない
                    //----------------------------
                    case MyStateType.NO_OPERATION:
                        break;
                }
            }
            catch (Exception e)
            {
                setEventError(ErrorType.Exception, e.ToString());
            }
        }

        public int Open()
        {

            int err = 0;

            // Opening twice reports AlreadyOpened and keeps the existing connection.
            if (viServer == null)
            {
                try
                {
                    // The timeout property is in seconds while the connection takes milliseconds,
                    // hence the factor of 1000. The credentials are passed decoded, through the
                    // public properties.
                    viServer = new VISvr(IPAddr, (short)Port, UserName, Password, true, (HttpTimeout * 1000));

                    // A connection whose Metadata is null counts as failed, and viServer is
                    // cleared so a later Open can try again.
                    if ((viServer != null) && (viServer.Metadata != null))
                    {
                        viServer.WaitTimeout = (HttpTimeout * 1000);
                        // Disconnect callbacks from the server go to OnServerDisconnect, which
                        // reports them through evError.
                        viServer.OnServerDisconnect = new VISvr.delegate_server_disconnect(OnServerDisconnect);

                        // サーバ情報取得
                        viServerInfo = viServer.GetServerInformation();

                        viServer.OnlyKeyFrame = true;
                    }
                    else
                    {
                        err = setEventError(ErrorType.OpenError, "[" + this.IPAddr.ToString() + ":" + this.Port.ToString() + "]");
                        viServer = null;
                    }
                }
                catch (Exception e)
                {
                    err = setEventError(ErrorType.OpenError, "[" + this.IPAddr.ToString() + ":" + this.Port.ToString() + "]");
                    viServer = null;
                }
            }
            else
            {
                err = setEventError(ErrorType.AlreadyOpened, "");
            }

            return err;
        }

        public int Close()
        {
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[Close]");
            }

            // live停止命令を投げる
            viServer.OnNewFrame = null;
            viServer.OnMetadata = null;
            // Callbacks are detached before the live stream is stopped and any download cancelled.
            // Then the targets are cleared and viServer is dropped, which also ends the timer's
            // polling at its next tick.
            viServer.StopLiveStream();
            viServer.CancelDownload();

            EventTargetCameraID.Clear();

            viServer = null;
            return 0;
        }

        public Boolean IsOpened()
        {
            return (viServer != null);
        }

        public int GetNumDevice()
        {
            return 0;
        }

        public int GetNumCamera()
        {
            // Returns the camera count and rebuilds cameraInfo and deviceInfo from the server's
            // camera dictionary, so it must run before GetCameraInfo or GetDeviceInfo. A null
            // dictionary is reported as NotOpenedYet.
            if (viServer == null)
            {
                return setEventError(ErrorType.NotOpenedYet, "[GetNumCamera]");
            }

            Dictionary<int, CameraInformation> ppRet = viServer.GeCamerasMetadataEx();
            if (ppRet != null)
            {
                viServer.GetCamerasMetadataChnl(viServer.ServerInfomation.ID);

                // Both arrays share one index per camera, so cameraInfo[i] and deviceInfo[i]
                // describe the same entry, and DeviceID equals CameraID.
                cameraInfo = new CameraInfo[ppRet.Count];
                deviceInfo = new DeviceInfo[ppRet.Count];
                int ii = 0;
                foreach (KeyValuePair<int, CameraInformation> ci in ppRet)
                {
                    CameraInfo ca = new CameraInfo();

                    // CameraID取得
                    ca.CameraID = ci.Value.ID;
                    // カメラネーム
                    ca.CameraName = ci.Value.Name;
                    // チャンネル
                    ca.Ch = (uint)ci.Value.cameraNumber;
                    // デバイスID 取得
                    ca.DeviceID = ci.Value.ID;
                    // カメラタイプ書式タイプ
                    if (ci.Value.FourCC.Equals("H264"))
                    {
                        // Format codes: H264 gives 5, DIVX gives 4, and MJPEG or any other FourCC
                        // gives 0; the comparisons are exact and case-sensitive.
                        ca.Format = 5;
                    }
                    else if (ci.Value.FourCC.Equals("DIVX"))
                    {
                        ca.Format = 4;
                    }
                    else if (ci.Value.FourCC.Equals("MJPEG"))
                    {
                        ca.Format = 0;
                    }
                    else
                    {
                        ca.Format = 0;
                    }

                    // 再生レート
                    ca.Framerate = ci.Value.FrameRate;
                    // 解像度　高さ
                    ca.HeightResolution = ci.Value.FrameHeight;
                    // 再生設定
                    if (ci.Value.Active == true)
                    {
                        ca.IsCameraEnabled = 1;
                    }
                    else
                    {
                        ca.IsCameraEnabled = 0;
                    }

                    // PTZ可否
                    if (ci.Value.IsPTZ == true)
                    {
                        ca.PTZ = 1;
                    }
                    else
                    {
                        ca.PTZ = 0;
                    }

                    // Quality
                    ca.Quality = 0;

                    // 解像度　幅
                    ca.WidthResolution = ci.Value.FrameWidth;

                    // デバイス情報も埋める
                    DeviceInfo di = new DeviceInfo();
                    // デバイスIDを取得
                    di.DeviceID = ci.Value.ID;
                    // デバイスネーム
                    int tmpind = ci.Value.Description.IndexOf(' ');
                    // Description is split at its first space, so ABC DEF 2 gives Type ABC and
                    // DeviceName DEF 2. With no space the whole text is the device name and Type
                    // is Unknown.
                    if (tmpind != -1)
                    {
                        //スペースより後ろがdevice名
                        di.DeviceName = ci.Value.Description.Substring(tmpind + 1);
                        //スペースより前がdevicetype
                        ca.Type = ci.Value.Description.Substring(0, tmpind);
                    }
                    else
                    {
                        di.DeviceName = ci.Value.Description;
                        ca.Type = "Unknown";
                    }

                    di.Firmware = null;
                    di.IPA = ci.Value.IPAddress;

                    di.Password = ci.Value.Password;
                    di.Port = (uint)ci.Value.HTTPPort;
                    di.Serial = null;
                    di.UserID = ci.Value.UserName;

                    cameraInfo[ii] = ca;
                    deviceInfo[ii] = di;

                    ii++;
                }

                return ppRet.Count;
            }
            else
            {
                return setEventError(ErrorType.NotOpenedYet, "[GetNumCamera]");
            }
        }

        public ServerInfo GetServerInfo()
        {
            // Returns null when not open. The time zone text is the same string GetServerTimeZone
            // parses.
            if (viServer == null)
            {
                return null;
            }

            ServerInfo si = new ServerInfo();
            si.ServerName = viServer.Metadata.ServerName;
            si.ServerSerial = viServer.Metadata.Cameras.RegistrationInformation.MACAddress;
            si.Version = viServer.Metadata.Version;
            si.TimeZone = viServerInfo.TimeZoneInfo;
            return si;
        }

        public DeviceInfo GetDeviceInfo(uint DeviceIndex)
        {
            // Index positions follow GetNumCamera's enumeration order, not camera IDs.
            return deviceInfo[DeviceIndex];
        }

        public CameraInfo GetCameraInfo(uint CameraIndex)
        {
            int err = 0;

            CameraInfo ca = new CameraInfo();

            if (viServer == null)
            {
                err = setEventError(ErrorType.NotOpenedYet, "[GetCameraInfo]");
                return null;
            }

            // The index is checked against the array built by the last GetNumCamera call, which is
            // null until that call has run.
            if (cameraInfo == null || CameraIndex >= cameraInfo.Length)
            {
                err = setEventError(ErrorType.ParameterError, "index is out of range. (index:" + CameraIndex.ToString() + ")");
                return null;
            }
            return cameraInfo[CameraIndex];
        }

        public void StartPtzOperation(int camid, String cmd, int speed)
        {
            if (viServer != null)
            {
                // Only one operation is tracked for the whole connection. A new command first
                // stops the previous one, on the camera that operation was started on.
                StopCurrentPtzOperation(m_currentPTZCamera);

                m_currentPTZOperation = cmd;
                m_currentPTZCamera = camid;
                viServer.StartPTZOperation(camid, m_currentPTZOperation, speed);
            }
        }

        public void StopCurrentPtzOperation(int camid)
        {
            // The stop command is the tracked command with Stop appended, so cmdPanLeft becomes
            // cmdPanLeftStop, sent with speed 0. With nothing tracked, this sends nothing.
            if (viServer != null)
            {
                if (m_currentPTZOperation != "")
                {
                    viServer.StartPTZOperation(camid, m_currentPTZOperation + "Stop", 0);
                    m_currentPTZOperation = "";
                }
            }
        }
    }
}
