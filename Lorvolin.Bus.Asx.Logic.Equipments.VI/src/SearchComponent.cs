/*
 * Runs a recorder search through LibVIAPILight and reports matches through the SearchProgress and
 * SearchComplete events. Execute validates the target equipment and condition, stores them and
 * starts a worker thread. The worker opens the API, searches each target camera in turn over the
 * condition's time range, parses the comma-separated result lines into SearchResultItem objects,
 * drops lines already seen in the run and raises one progress event per camera. Cancel and the
 * MaxSearchNum limit act through the shared _outerStatus field, which the worker checks between
 * cameras. Each return path of the worker disposes the API client and raises SearchComplete with
 * the final status and counts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    using CALRIVEX.Lib.VIApi;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using System.Threading;
    using System.Diagnostics;
    /// <summary>
    /// The Search Component class of VideoInsight.
    /// </summary>
    public class SearchComponent : ISearch, ICommand
    {
        /// <summary>
        /// Traces an error event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EvApiControl_Error(object sender, ErrorArgs e) {
             // Only traces the error; the search state is not changed by this handler.
             Trace.WriteLine("[Event]Error" + "  errorCode:" + e.ErrorCode.ToString() + "  description:" + e.Description);
        }

        /// <summary>
        /// Variable that maintains the equipment.
        /// </summary>
        private VIComponent _equipment = null;

        /// <summary>
        /// Class for communication.
        /// </summary>
        private HttpConnection _httpConn = null;

        /// <summary>
        /// A new client is created by each worker run and disposed on each of the worker's return
        /// paths. evSearchStatusComplete also reads its SearchResult and may close it.
        /// </summary>
        private LibVIAPILight _viAPI = null;

        /// <summary>
        /// Holds the new, non-repeated items for the camera just searched. It is cleared before
        /// each SearchResultOrganization call and then handed to OnProgress, so a handler that
        /// keeps the reference sees it emptied and refilled on the next camera.
        /// </summary>
        private SearchResultCollection _tempSearchResultItems = new SearchResultCollection();
        /// <summary>
        /// Raw parsed items gathered over the whole run, cleared when the worker starts.
        /// SearchResultOrganization compares each new line against it to skip repeats, and uses its
        /// count as the match count.
        /// </summary>
        private Asr500SearchResultCollection _tempSearchResultItems2 = new Asr500SearchResultCollection();

        /// <summary>
        /// Variable that maintains the IP address.
        /// </summary>
        private string _HostName;

        /// <summary>
        /// Variable that maintains the HTTP port.
        /// </summary>
        private int _HttpPort;

        /// <summary>
        /// Varialbe that maintains the user name.
        /// </summary>
        private string _UserName;

        /// <summary>
        /// Variable that maintians the password.
        /// </summary>
        private string _Password;

        /// <summary>
        /// Variable that maintians the state of the communication.
        /// </summary>
        private bool _Opened = false;

        /// <summary>
        /// Maximum number of search.
        /// </summary>
        private int _maxSearchNum = SearchNumberUnlimited;

        /// <summary>
        /// The target and condition of the current run. Execute sets them, and the worker, the
        /// parsers and the event raisers read them.
        /// </summary>
        private SearchTargetEquipmentInfo _targetEquipment = null;
        private SearchCondition _condition = null;
        /// <summary>
        /// Shared between callers and the worker: Cancel sets Cancel, and the result limit sets
        /// Finish. The worker turns these into the final status passed to SearchComplete, checking
        /// the field once per camera and once after the loop.
        /// </summary>
        private SearchProcessStatus _outerStatus = SearchProcessStatus.Lisking;

        /// <summary>
        /// The match count sent with progress and completion events. SearchResultOrganization sets
        /// it from the number of unique items, and evSearchStatusComplete sets it from the number
        /// of parsed lines.
        /// </summary>
        private int _searchMatchCount = 0;

        /// <summary>
        /// Every entry added is an empty RecordNo, so the list works as a counter. OnComplete
        /// reports its Count as the result item count, and SearchResultOrganization checks
        /// MaxSearchNum against it.
        /// </summary>
        private Collection<string> _resultItemRecordNoList = new Collection<string>();

        /// <summary>
        /// The start and end text of the last line parsed by SearchResultOrganization, converted to
        /// DateTime. The worker seeds them with DateTime.MinValue and the condition's start time.
        /// </summary>
        private DateTime lastDataStartTime;
        private DateTime lastDataEndTime;

        /// <summary>
        /// Searches indefinitely.
        /// </summary>
        public const int SearchNumberUnlimited = -1;

        #region Constants

        private const string CS_SEARCHING_LOGON = "Searching_Logon";
        private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";
        private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";
        private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";
        private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";
        private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";
        private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";
        private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";

        private const string CGI_ID_SEARCH = "Asr500_Search_Cgi";
        private const string CGI_ID_SEARCH_CLEAR = "Asr500_Search_Clear_Cgi";
        private const string CGI_ID_SEARCH_POLLING = "Asr500_Search_Polling_Cgi";

        private const string CGI_ID_LIST_REQUET = "Asr500_List_Request_Cgi";
        private const string CGI_ID_LIST_POLLING = "Asr500_List_Polling_Cgi";

        private const string LIST_NEXT_PAGE = "PREV";

        private const char CHANNEL_ENABLE = '1';
        private const char CHANNEL_DISABLE = '0';

        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";
        /// <summary>
        /// Used for the API search arguments, with a 'U' inserted after the space between date and
        /// time.
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT_VIAPI = "yyyy/MM/dd HH:mm:ss";

        private const int RECORDER_IDLE = 0;
        private const int MAX_PAGE_ITEMS = 16;

        private const int SPLIT_COUNT = 1;

        /// <summary>
        /// Command name that getEquipmentModelInfo queries through PermissionController.
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

        /// <summary>
        /// Pause in milliseconds between per-camera searches.
        /// </summary>
        private const int SLEEP_TIME = 100;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="equipment">equipment</param>
        public SearchComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException unless the equipment is a VIComponent; the
            // connection settings below are taken from it.
            _equipment = (VIComponent)equipment;

            _httpConn = new HttpConnection(_equipment.HostName,
                                           _equipment.HttpPort,
                                           _equipment.ProxyName,
                                           _equipment.ProxyPort,
                                           _equipment.ProxySetting,
                                           _equipment.SslFlag);


            // Connection settings are copied once here. The worker uses these copies to configure
            // each new LibVIAPILight.
            _HostName = _equipment.HostName;
            _HttpPort = _equipment.HttpPort;
            _UserName = _equipment.UserName;
            // The stored password is decoded here into a plain string that is kept for the
            // component's lifetime.
            _Password = SecureStringConverter.Decode(_equipment.Password);

            _maxSearchNum = SearchNumberUnlimited;

            this._outerStatus = SearchProcessStatus.Lisking;

            this._resultItemRecordNoList = new Collection<string>();
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SearchComponent()
        {
        }

        /// <summary>
        /// Changes the VIAPI's event arguments to Search's event arguments.
        /// </summary>
        public event EventHandler<SearchProgressEventArgs> SearchProgress;
        /// <summary>
        /// Changes the VIAPI's event arguments to Search's event arguments.
        /// </summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        #region ISearch Members

        /// <summary>
        /// Gets the state information whether Search is being executing.
        /// </summary>
        /// <returns>Boolean value that represents the state of the connection with the external device in process.</returns>
        public bool IsBusy
        {
            get
            {
                // _Opened becomes true only inside the worker, after Open succeeds and the camera
                // IDs are resolved. IsBusy is therefore false while the worker is still starting,
                // and again once it finishes.
                return this._Opened;
            }
        }

        /// <summary>
        /// Gets/Sets the maximum number of searches.
        /// </summary>
        public int MaxSearchNum
        {
            get
            {
                return this._maxSearchNum;
            }
            set
            {
                // Positive values and SearchNumberUnlimited are accepted. Zero and other
                // negatives reach the throw branch.
                if ((value > 0) || (value == SearchNumberUnlimited))
                {
                    this._maxSearchNum = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value");
                }
            }
        }
        

        /// <summary>
        /// Executes Search.
        /// </summary>
        /// <param name="targetEquipment">List of search target equipment</param>
        /// <param name="condition">Search condition</param>
        public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            APLog.Print("VI", APLog.LogLevel.Verbose, "VI.SearchComponent.Execute()");

            if (targetEquipment == null) { throw new ArgumentNullException("_targetEquipment"); }
            if (condition == null) { throw new ArgumentNullException("_condition"); }

            // Throws ArgumentException before any field changes if the equipment or any camera is
            // unknown, or if the camera list is empty.
            this.CheckTargetId(targetEquipment);

            // Check the event type.
            if (condition.SdBackupSearch == SearchEventExistence.Enable)
            {
                // If you have specified a backup search, other event search will result in an error.
                if (condition.CamAlmSearch == SearchEventExistence.Enable ||
                    condition.ComSearch == SearchEventExistence.Enable ||
                    condition.EmergencySearch == SearchEventExistence.Enable ||
                    condition.ManualSearch == SearchEventExistence.Enable ||
                    condition.ScheduleSearch == SearchEventExistence.Enable ||
                    condition.TrmSearch == SearchEventExistence.Enable ||
                    condition.VmdSearch == SearchEventExistence.Enable ||
            condition.EVLSearch == SearchEventExistence.Enable||
                    condition.LossSearch == SearchEventExistence.Enable)
                {
                    throw new ArgumentException("Invalid search _condition(SD and other event).", "_condition");
                }
            }

            // These fields are assigned even when a worker is already running, and that worker
            // reads _condition again on each camera pass.
            this._targetEquipment = targetEquipment;
            this._condition = condition;

            // When busy, no new worker starts and the call returns without error; the running
            // search continues.
            if (!this.IsBusy)
            {
                // Execute returns at once. Progress and completion events are raised on this new
                // thread, which is a foreground thread by default and keeps the process alive
                // until the search ends.
                Thread executeThread = new Thread(new ThreadStart(this.executeworker));
                executeThread.Start();
            }
        }

        /// <summary>
        /// Runs one whole search: it builds the API client, resets the per-run state, opens the
        /// connection and searches camera by camera. It ends by raising SearchComplete with Lisked,
        /// Succeed (after Cancel), Finish (limit reached) or Stop (open or search failure).
        /// </summary>
        private void executeworker()
        {
            int retVal = 0;
            this._viAPI = new LibVIAPILight();
            this._viAPI.IPAddr = this._HostName;
            this._viAPI.Port = (ushort)this._HttpPort;
            this._viAPI.UserName = this._UserName;
            this._viAPI.Password = this._Password;
            this._viAPI.SearchStatusEnable = 0;
            this._viAPI.SearchResultFilterEndTime = ConstantManager.Instance.GetAsInt("SearchResultFilterEndTime");

            // The counters and the list of seen lines are reset per run, so a second Execute
            // starts from zero.
            this._searchMatchCount = 0;

            this._resultItemRecordNoList.Clear();

            this._tempSearchResultItems2.Clear();

            this._outerStatus = SearchProcessStatus.Lisking;

            // A return value of 0 counts as success. Any other value goes to the Stop path at the
            // end without calling Close.
            retVal = this._viAPI.Open();
            if (retVal == 0)
            {
                // If the start is not earlier than the end, no camera is searched and the run
                // completes as Lisked with zero matches.
                if (this._condition.StartTime.Gmt < this._condition.EndTime.Gmt)
                {

                    // allocID[i] belongs to TargetCameraIdList[i]; each camera ID is mapped to its
                    // allocation ID in the database before searching.
                    uint[] allocID = new uint[this._targetEquipment.TargetCameraIdList.Count];
                    for (int cameraIndex = 0; cameraIndex < this._targetEquipment.TargetCameraIdList.Count; cameraIndex++)
                    {
                        allocID[cameraIndex] = (uint)ASDBRemoteObjectManager.Instance.ASDB.GetAllocID(this._targetEquipment.TargetCameraIdList[cameraIndex]);
                    }

                    // Cancel only records a request while _Opened is true, so from this point on a
                    // Cancel can take effect.
                    this._Opened = true;
                    uint EventOffset = 0;

                    // The event flags are OR-ed together; with both VMD and schedule enabled,
                    // EventOffset is 0x104.
                    if (this._condition.VmdSearch == SearchEventExistence.Enable)
                    {
                        EventOffset |= Convert.ToUInt32("0x00000100", 16); // VMD
                    }
                    if (this._condition.ScheduleSearch == SearchEventExistence.Enable)
                    {
                        EventOffset |= Convert.ToUInt32("0x00000004", 16); // スケジュールレコーディング
                    }

                    // EndTime holds the condition's start and StartTime its end. Both are reset
                    // from the condition on each pass below, so every camera is searched over the
                    // same range.
                    DateTime EndTime = this._condition.StartTime.Gmt;
                    DateTime StartTime = this._condition.EndTime.Gmt;
                    int cou = 0;
                    // lastDataStartTime starts at DateTime.MinValue and lastDataEndTime at the
                    // condition's start; SearchResultOrganization overwrites both from its last
                    // parsed line.
                    this.lastDataStartTime = new DateTime(1, 1, 1);
                    this.lastDataEndTime = EndTime;
                    for (cou = 0; cou < allocID.Length; cou++)
                    {
                        // Cancel is checked once per camera, before that camera is searched, and a
                        // cancelled run is reported as Succeed.
                        if (this._outerStatus == SearchProcessStatus.Cancel)
                        {
                            this._viAPI.Close();
                            this._Opened = false;
                            this._viAPI.Dispose();

                            this._outerStatus = SearchProcessStatus.Succeed;
                            this.OnComplete();

                            return;
                        }
                        EndTime = this._condition.StartTime.Gmt;
                        StartTime = this._condition.EndTime.Gmt;

                        String strSignal = EndTime.ToString(DATE_TIME_PARAM_FORMAT_VIAPI);
                        // Inserts 'U' right after the space, so text of the form 'yyyy/MM/dd
                        // HH:mm:ss' becomes 'yyyy/MM/dd UHH:mm:ss'.
                        String endStr = strSignal.Substring(0, strSignal.IndexOf(" ") + 1) + "U" + strSignal.Substring(strSignal.IndexOf(" ") + 1);

                        strSignal = StartTime.ToString(DATE_TIME_PARAM_FORMAT_VIAPI);
                        String startStr = strSignal.Substring(0, strSignal.IndexOf(" ") + 1) + "U" + strSignal.Substring(strSignal.IndexOf(" ") + 1);

                        // Only VMD and schedule searches call the API. With neither enabled,
                        // retVal still holds 0 from Open, so the loop goes on and reads
                        // SearchResult without a new search for this camera.
                        if (this._condition.VmdSearch == SearchEventExistence.Enable || this._condition.ScheduleSearch == SearchEventExistence.Enable)//VMD OR ここに予約レコーディング入っている
                        {
                            // Each call searches one camera. The argument built from the
                            // condition's start is passed before the one built from its end.
                            retVal = this._viAPI.Search(new uint[] { allocID[cou] }, endStr, startStr, EventOffset, 0);
                        }

                        // A failed search ends the whole run as Stop. Results already reported for
                        // earlier cameras stay delivered.
                        if (retVal != 0)
                        {
                            this._Opened = false;
                            this._viAPI.Dispose();

                            this._outerStatus = SearchProcessStatus.Stop;

                            this.OnComplete();

                            return;
                        } //if (retVal != 0) end
                        // An empty result string raises no progress event for this camera.
                        String result = this._viAPI.SearchResult;
                        if (result.Length > 0)
                        {
                            // The batch is cleared before parsing, so OnProgress carries only this
                            // camera's new items. It may be empty if every line was a repeat.
                            this._tempSearchResultItems.Clear();
                            this.SearchResultOrganization(result);
                            this.OnProgress(this._tempSearchResultItems);
                        }
                        // SearchResultOrganization sets Finish when MaxSearchNum is reached. The
                        // remaining cameras are skipped, and the status stays Finish in
                        // SearchComplete.
                        if (this._outerStatus == SearchProcessStatus.Finish)
                        {
                            this._viAPI.Close();
                            this._viAPI.Dispose();


                            this._Opened = false;
                            this.OnComplete();
                            return;
                        }
                        Thread.Sleep(SLEEP_TIME);
                    }

                    // Catches a Cancel that arrived while the last camera was being searched, so
                    // that run also reports Succeed instead of Lisked.
                    if (this._outerStatus == SearchProcessStatus.Cancel)
                    {
                        this._viAPI.Close();
                        this._Opened = false;
                        this._viAPI.Dispose();

                        this._outerStatus = SearchProcessStatus.Succeed;
                        this.OnComplete();

                        return;
                    }

                }

                // Normal end, which includes an empty time range: closes and disposes the client,
                // then reports Lisked.
                this._viAPI.Close();
                this._viAPI.Dispose();

                this._outerStatus = SearchProcessStatus.Lisked;
                this._Opened = false;
                this.OnComplete();

                return;
            }

            // Open failed: the client is disposed without Close, and the run reports Stop with no
            // results.
            this._Opened = false;
            this._viAPI.Dispose();

            this._outerStatus = SearchProcessStatus.Stop;

            this.OnComplete();
        }

        /// <summary>
        /// Cancels Search.
        /// </summary>
        public void Cancel()
        {
            APLog.Print("VI", APLog.LogLevel.Verbose, "VI.SearchComponent.Cancel()");

            // Only records the request; the worker acts on it at its next per-camera check. Calls
            // made before the worker sets _Opened are ignored.
            if (this._Opened)
            {
                this._outerStatus = SearchProcessStatus.Cancel;
            }
        }

        #endregion

        #region ICommand members
        /// <summary>
        /// SearchStatusComplete event.
        /// Shows the processed information about search result.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Param passed from the event that occurred.</param>
        public void evSearchStatusComplete(object sender, SearchStatus e)
        {
            // Acts only on Status 1. It parses the whole SearchResult in one pass and maps each
            // line to a SearchResultItem without dropping repeats. It then raises one progress
            // event, closes the API if it is open, and completes the search.
            String test;
            int endPos = 0;
            int nextPos = 0;
            if (e.Status == 1)
            {
                String _result = this._viAPI.SearchResult;
                if (_result.Length > 0)
                {
                    SearchResultItem item = new SearchResultItem();
                    SearchResultCollection c = new SearchResultCollection();
                    VISearchResultItem ap = new VISearchResultItem();
                    Asr500SearchResultCollection apc = new Asr500SearchResultCollection();

                    // Lines are split on CRLF, and with no CRLF the whole text is one line. A
                    // blank line yields an empty string and ends the loop, so any later lines are
                    // not read.
                    nextPos = _result.IndexOf("\r\n");
                    if (nextPos >= 0)
                    {
                        test = _result.Substring(0, nextPos);
                    }
                    else if (endPos < _result.Length)
                    {
                        test = _result.Substring(endPos);
                    }
                    else
                    {
                        test = "";
                    }

                    // Each line must hold seven comma-separated fields: camera index, start, end,
                    // type, audio, time zone and time mode. With fewer commas, IndexOf returns -1
                    // and Substring throws ArgumentOutOfRangeException. A non-numeric audio or
                    // mode value, or a non-empty non-numeric index, makes int.Parse throw
                    // FormatException.
                    while (test.Length > 0)
                    {
                        ap = new VISearchResultItem();
                        int _sp = 0;
                        int _ep = test.IndexOf(",");
                        string temp1 = test.Substring(0, _ep);
                        // An empty first field gives camera index 0.
                        if (temp1.Length > 0)
                        {
                            ap.CameraIdx = int.Parse(temp1);
                        }
                        else
                        {
                            ap.CameraIdx = 0;
                        }

                        _sp = _ep + 1;
                        _ep = test.IndexOf(",", _sp);
                        temp1 = test.Substring(_sp, _ep - _sp);
                        ap.StartTimeDate = temp1;

                        _sp = _ep + 1;
                        _ep = test.IndexOf(",", _sp);
                        temp1 = test.Substring(_sp, _ep - _sp);
                        ap.EndTimeDate = temp1;

                        _sp = _ep + 1;
                        _ep = test.IndexOf(",", _sp);
                        temp1 = test.Substring(_sp, _ep - _sp);
                        ap.Type = temp1;

                        _sp = _ep + 1;
                        _ep = test.IndexOf(",", _sp);
                        temp1 = test.Substring(_sp, _ep - _sp);
                        ap.Audio = int.Parse(temp1);

                        _sp = _ep + 1;
                        _ep = test.IndexOf(",", _sp);
                        temp1 = test.Substring(_sp, _ep - _sp);
                        ap.TimeZone = temp1;

                        _sp = _ep + 1;
                        temp1 = test.Substring(_sp);
                        ap.TimeMode = int.Parse(temp1);

                        apc.Add(ap);
                        // Skips the two CRLF characters. For 'a\r\nb', the first line ends at 1,
                        // so endPos is 3; no CRLF follows, so 'b' is read as the last line. After
                        // that endPos becomes the length and the loop stops.
                        endPos = (nextPos >= 0) ? nextPos + 2 : _result.Length;
                        nextPos = _result.IndexOf("\r\n", endPos);
                        if (nextPos >= 0)
                        {
                            test = _result.Substring(endPos, nextPos - endPos);
                        }
                        else if (endPos < _result.Length)
                        {
                            test = _result.Substring(endPos);
                        }
                        else
                        {
                            test = "";
                        }
                    }

                    foreach (VISearchResultItem result in apc)
                    {
                        item = new SearchResultItem();
                        // The start text is parsed with the invariant culture. ConvertTimeFromUtc
                        // treats it as UTC and shifts it into this machine's local zone.
                        DateTime dt = DateTime.Parse(result.StartTimeDate, CultureInfo.InvariantCulture);
                        TimeZoneInfo localZone = TimeZoneInfo.Local;
                        AsDateTime asDateTime = new AsDateTime(TimeZoneInfo.ConvertTimeFromUtc(dt, localZone));
                        // Channels are 1-based while the camera index is 0-based: index 2 becomes
                        // channel 3, which is then used to look up the camera ID.
                        item.ChannelId = result.CameraIdx + 1;
                        item.CameraId = EquipmentManager.GetCameraKeyFromChannel(this._equipment.EquipmentId, result.CameraIdx + 1).CameraId;
                        item.EquipmentId = this._targetEquipment.EquipmentId;
                        item.FileName = "";
                        item.FrameNo = 0;
                        item.RecordDateTime = asDateTime;
                        item.RecordNo = "";
                        item.RecordTrigger = result.Type;
                        item.TextExistence = 0;
                        c.Add(item);
                        this._resultItemRecordNoList.Add(item.RecordNo);
                        // Stops mapping once c reaches MaxSearchNum and marks the run Finish. With
                        // a limit of 5 and eight lines, five items are sent.
                        if (this._maxSearchNum != SearchNumberUnlimited && c.Count >= this._maxSearchNum)
                        {
                            this._outerStatus = SearchProcessStatus.Finish;
                            break;
                        }
                    }

                    // The match count is the number of parsed lines. It can exceed the number of
                    // items sent when the limit cut the loop short.
                    this._searchMatchCount = apc.Count;
                    this.OnProgress(c);
                }

                // A listing or paused status becomes Lisked; Cancel, Finish and other states are
                // reported as they are.
                if ((this._outerStatus == SearchProcessStatus.Lisking)
                    || (this._outerStatus == SearchProcessStatus.Pause))
                {
                    this._outerStatus = SearchProcessStatus.Lisked;
                }

                // Closes the API only if the worker marked it open; the client is not disposed
                // here.
                if (this._Opened)
                {
                    this._viAPI.Close();
                    this._Opened = false;
                }

                this.OnComplete();
            }
        }

        /// <summary>
        /// Parses one camera's result text for the worker. Each line becomes a SearchResultItem
        /// carrying camera time-zone and daylight-saving information. Only lines not seen earlier
        /// in this run are appended to _tempSearchResultItems for the worker's next progress event.
        /// </summary>
        private void SearchResultOrganization(String source) {
            String test = "";
            int endPos = 0;
            int nextPos = 0;

            SearchResultItem item = new SearchResultItem();

            VISearchResultItem ap = new VISearchResultItem();
            Asr500SearchResultCollection apc = new Asr500SearchResultCollection();
            // Uses the same CRLF splitting as evSearchStatusComplete; an empty source leaves test
            // empty, and nothing is parsed.
            nextPos = source.IndexOf("\r\n");
            if (nextPos >= 0)
            {
                test = source.Substring(0, nextPos);
            }
            else if (endPos < source.Length)
            {
                test = source.Substring(endPos);
            }

            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel evq;

            // The equipment model is read once here for its TimeZoneArea, and the EquipmentInfo
            // object is disposed right after.
            using (Lorvolin.Bus.Asx.Logic.AsDB.EquipmentInfo EquipmentInfo = new Lorvolin.Bus.Asx.Logic.AsDB.EquipmentInfo())
            {
                EquipmentInfo.GetEquipmentInfo(_equipment.EquipmentId, out evq);
            }

            while (test.Length > 0)
            {
                ap = new VISearchResultItem();
                int _sp = 0;
                int _ep = test.IndexOf(",");
                String temp = test.Substring(0, _ep);
                if (temp.Length > 0)
                {
                    ap.CameraIdx = int.Parse(temp);
                }
                else
                {
                    ap.CameraIdx = 0;
                }

                _sp = _ep + 1;
                _ep = test.IndexOf(",", _sp);
                temp = test.Substring(_sp, _ep - _sp);
                ap.StartTimeDate = temp;

                _sp = _ep + 1;
                _ep = test.IndexOf(",", _sp);
                temp = test.Substring(_sp, _ep - _sp);
                ap.EndTimeDate = temp;

                _sp = _ep + 1;
                _ep = test.IndexOf(",", _sp);
                temp = test.Substring(_sp, _ep - _sp);
                // The fourth field is skipped and Type is stored empty, so RecordTrigger is empty
                // for these items.
                ap.Type = "";

                _sp = _ep + 1;
                _ep = test.IndexOf(",", _sp);
                temp = test.Substring(_sp, _ep - _sp);
                ap.Audio = int.Parse(temp);

                _sp = _ep + 1;
                _ep = test.IndexOf(",", _sp);
                temp = test.Substring(_sp, _ep - _sp);
                ap.TimeZone = temp;

                _sp = _ep + 1;
                temp = test.Substring(_sp);
                // TimeMode is not taken from the last field here. It is 1 when the start time
                // falls in daylight saving time for the equipment's TimeZoneArea, and 0 otherwise
                // or when the area is empty. FindSystemTimeZoneById throws
                // TimeZoneNotFoundException for an unknown area ID.
                DateTime dt = DateTime.Parse(ap.StartTimeDate, CultureInfo.InvariantCulture);
                bool flg = false;
                if (evq.TimeZoneArea != null && evq.TimeZoneArea != "")
                {
                    flg = TimeZoneInfo.FindSystemTimeZoneById(evq.TimeZoneArea).IsDaylightSavingTime(dt);
                }
                ap.TimeMode = Convert.ToInt32(flg); 

                apc.Add(ap);
                endPos = (nextPos >= 0) ? nextPos + 2 : source.Length;
                nextPos = source.IndexOf("\r\n", endPos);
                if (nextPos >= 0)
                {
                    test = source.Substring(endPos, nextPos - endPos);
                }
                else if (endPos < source.Length)
                {
                    test = source.Substring(endPos);
                }
                else
                {
                    test = "";
                }
            }

            // The second pass maps each parsed line and filters out repeats; it may stop early at
            // the result limit.
            foreach (VISearchResultItem r in apc)
            {
                item = new SearchResultItem();
                DateTime dt;
                dt = DateTime.Parse(r.StartTimeDate, CultureInfo.InvariantCulture);

                int cameraTimeZone = 0;
                
                Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel evel = null;
                // The equipment model is fetched again for every line to get its TimeZone, which
                // builds the AsDateTime together with the daylight flag.
                Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(_equipment.EquipmentId, ref evel);
                cameraTimeZone = evel.TimeZone;
                bool flg = false;
                if (r.TimeMode == 1)
                {
                    flg = true;
                }
                
                
                AsDateTime asDateTime = new AsDateTime(dt,cameraTimeZone, flg);

                Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel ac = new CameraModel();

                // Unlike evSearchStatusComplete, the camera ID comes from the database by camera
                // index, and the channel is then read from that camera's record.
                item.CameraId = ASDBRemoteObjectManager.Instance.ASDB.GetCameraID(r.CameraIdx);
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(item.CameraId, ref ac);
                item.ChannelId = ac.ChannelId;
                item.EquipmentId = this._targetEquipment.EquipmentId;
                item.FileName = "";
                item.FrameNo = 0;
                item.RecordDateTime = asDateTime;
                item.RecordNo = "";
                item.RecordTrigger = r.Type;
                item.TextExistence = 0;
                bool chk = false;
                // A line counts as a repeat when an earlier line in this run has the same camera
                // index, the same parsed start time and the same TimeMode. End time and the other
                // fields are not compared.
                foreach (VISearchResultItem temp in this._tempSearchResultItems2)
                {
                    if (temp.CameraIdx == r.CameraIdx)
                    {
                        DateTime dt1 = DateTime.Parse(temp.StartTimeDate, CultureInfo.InvariantCulture);
                        DateTime dt2 = DateTime.Parse(r.StartTimeDate, CultureInfo.InvariantCulture);
                        if (dt1 == dt2 && temp.TimeMode == r.TimeMode)
                        {
                            chk = true;
                            break;
                        }
                    }
                }
                if (chk == false)
                {
                    // A new item goes to the per-camera batch, the run-wide counter list and the
                    // list of seen lines. The match count follows the size of that last list.
                    this._tempSearchResultItems.Add(item);
                    this._resultItemRecordNoList.Add(item.RecordNo);
                    this._tempSearchResultItems2.Add(r);
                    this._searchMatchCount = this._tempSearchResultItems2.Count;
                    // Writes debug lines to standard output for each new item.
                    Console.WriteLine("A:" + dt + ", " + item.RecordDateTime.LocalTime);
                    Console.WriteLine("B:" + r.StartTimeDate + "～" + r.EndTimeDate);
                    // Reaching MaxSearchNum sets Finish and stops this pass; the worker sees
                    // Finish after raising progress and ends the run. With a limit of 10 and 9
                    // items already found, it stops after the next new item.
                    if (this._maxSearchNum != SearchNumberUnlimited && this._resultItemRecordNoList.Count >= this._maxSearchNum)
                    {
                        this._outerStatus = SearchProcessStatus.Finish;
                        break;
                    }
                }
            }

            // Records the last parsed line's start and end, even when that line was a repeat or
            // came after the limit cut the loop short.
            if (apc.Count != 0)
            {
                this.lastDataStartTime = DateTime.Parse(apc[apc.Count - 1].StartTimeDate, CultureInfo.InvariantCulture);
                this.lastDataEndTime = DateTime.Parse(apc[apc.Count - 1].EndTimeDate, CultureInfo.InvariantCulture);
            }


        }

        /// <summary>
        /// Returns the equipment model only when the EquipmentInfo command query succeeds and the
        /// database call returns 0; otherwise it returns null.
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            CommandInfo Info;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, (QueryCommandParameter)null, out Info);

            if (Info != null && Info.CommandStatus == CommandStatus.Succeed)
            {
                Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel equipmentInfo = null;

                if (Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref equipmentInfo) == 0)
                {
                    return equipmentInfo;
                }
            }

            return null;
        }

        #endregion

        #region Internal Method
        /// <summary>
        /// Validates the target equipment ID.
        /// </summary>
        /// <param name="searchTargetInfo">Information of target equipment</param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            // Checks in order that the equipment is registered, that it has at least one target
            // camera, and that each camera ID maps to a camera key. The first failure throws
            // ArgumentException naming searchTargetList.
            int equipmentId = searchTargetInfo.EquipmentId;
            if (EquipmentManager.Instance.Equipments.ContainsKey(equipmentId))
            {
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    foreach (int cameraid in searchTargetInfo.TargetCameraIdList)
                    {
                        if (EquipmentManager.GetCameraKeyFromId(equipmentId, cameraid) == null)
                        {
                            // Since there is no target search camera exists in the database, returns an error.
                            throw new ArgumentException(string.Format(
                                "Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).",
                                cameraid), "searchTargetList");
                        }
                    }
                }
                else
                {
                    // Since there is no camera corresponds to the target camera ID to be search exists, returns an error.
                    throw new ArgumentException(string.Format(
                        "Equipment (ID:{0}) is not stored to Camera ID.",
                        equipmentId), "searchTargetList");
                }
            }
            else
            {
                // Since the target search equipment is not registered in the database, returns an error.
                throw new ArgumentException(string.Format(
                    "Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).",
                    equipmentId), "searchTargetList");
            }
        }

       
        /// <summary>
        /// Raises a progress event with an empty result list.
        /// </summary>
        private void OnProgress()
        {
            SearchResultCollection data = new SearchResultCollection();
            this.OnProgress(data);
        }

        /// <summary>
        /// Handlers receive the current status and match count along with the list, and nothing
        /// happens when there are no subscribers. When called from the worker, handlers run on the
        /// worker thread.
        /// </summary>
        private void OnProgress(SearchResultCollection resultDataList)
        {
            if (this.SearchProgress != null)
            {
                SearchProgressEventArgs args = new SearchProgressEventArgs(
                    this._targetEquipment, this._outerStatus, resultDataList, this._searchMatchCount);
                this.SearchProgress(this, args);
            }
        }

        /// <summary>
        /// Reports the final status, the match count and the result item count, which is the size
        /// of _resultItemRecordNoList.
        /// </summary>
        private void OnComplete()
        {
            if (this.SearchComplete != null)
            {
                SearchCompleteEventArgs args = new SearchCompleteEventArgs(
                    this._targetEquipment, this._searchMatchCount, this._resultItemRecordNoList.Count, this._outerStatus);
                this.SearchComplete(this, args);
            }
        }

        #endregion
    }
}
