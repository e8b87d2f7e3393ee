/*
 * Finds cameras on a chosen network card and changes their IP settings, through one shared
 * instance that reports its progress and results as events on the caller's synchronization
 * context. StartDeviceDetection runs detection through BootpCamera, and its callback turns the
 * returned table into DeviceData items. SetupIPAddress stocks one change request per device and
 * starts the change; a worker thread then waits until every MAC has answered before it reports.
 * AssignIPAddressAuto runs a worker that pings ranges of host addresses and gives out addresses
 * that did not answer. All three start methods take one lock and refuse to start while isBusy is
 * set; the worker or callback that finishes the run clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace Lorvolin.Bus.AdminConsole.PSSSDK
{
    /// <summary>
    /// Only one instance exists. Each public start method takes lockObject, checks isBusy and
    /// captures SynchronizationContext.Current, so that Utility.SendEventToUI can later deliver the
    /// events on that context.
    /// </summary>
    public class EasyIpSetting
    {
        /// <summary>
        /// MAC prefixes compared with the dash-separated MAC text in GetDevices. A device starting
        /// with either prefix is dropped from the detection results when detection was started with
        /// CanDetectMNOSwitch false.
        /// </summary>
        private const string MnoSwitchMacAddress1 = "00-C0-8F";
        private const string MnoSwitchMacAddress2 = "00-50-40";

        /// <summary>
        /// Name of the Mutex created in StartChangeIP. Because the mutex is named, any other
        /// process that opens the same name shares it. It guards requestAsyncStateTable between the
        /// change callback and the polling loop.
        /// </summary>
        private const string SystemAdminAsyncResMutex = "SYSTEM_ADMIN_EXE_ASYNC_RES_MUTEX";

        /// <summary>
        /// Lowest host number a ping range may start at, so host 0 is never pinged. It is also
        /// where an ascending rescan restarts and where a descending scan stops.
        /// </summary>
        private const int StartHostAddress = 1;

        /// <summary>
        /// States stored as ints in requestAsyncStateTable. Each MAC starts at Request and the
        /// change callback moves it to Ok or Ng. WaitForAsyncRequest keeps polling while any entry
        /// is still Request.
        /// </summary>
        public enum AsynchronousState
        {               
            Request,        
            Ok,             
            Ng,           
        }

        /// <summary>
        /// Each event is raised only through Utility.SendEventToUI with the captured context, and
        /// only when a handler is attached.
        /// </summary>
        public event DeviceDetectionCompletedEventHandler DeviceDetectionCompleted;
        public event DeviceDetectionProgressChangedEventHandler DeviceDetectionProgressChanged;
        public event IPAddressSetupCompletedEventHandler IPAddressSetupCompleted;
        public event IPAddressSetupProgressChangedEventHandler IPAddressSetupProgressChanged;

        /// <summary>
        /// Captured at the start of each operation. Every event is passed through
        /// Utility.SendEventToUI with this context instead of being raised directly on the worker
        /// or callback thread.
        /// </summary>
        private SynchronizationContext context;
        private NetworkInterface networkInterface;
        /// <summary>
        /// Clones of the devices passed to SetupIPAddress, each starting with Result 2001.
        /// ChangeIpThread overwrites Result from errorInfoList by MAC and reports clones of this
        /// list.
        /// </summary>
        private List<DeviceData> deviceList;
        private BootpCamera cameraBootP;
        private BootpRecorder recorderBootP;
        /// <summary>
        /// Seconds, default 5. Detection multiplies it by 1000 for its timeout. Setup also sleeps
        /// this many whole seconds before polling and counts them in its progress step. A negative
        /// value makes the start methods throw.
        /// </summary>
        private int detectionTime;
        /// <summary>
        /// Set only after an operation has really started, and cleared by the callback or worker
        /// thread that finishes it. The public start methods return ErrorCode.Busy while it is set.
        /// </summary>
        private bool isBusy;
        private bool canDetectMNOSwitch;
        private Mutex devResMutex;
        /// <summary>
        /// Result per MAC from CallbackChangeCamIP. byte[] keys compare by reference, so each
        /// callback adds its own entry even when the MAC bytes are equal. Count is also sent as the
        /// progress count.
        /// </summary>
        private Dictionary<byte[], int> errorInfoList;
        /// <summary>
        /// Nonzero when a change callback reported a failure without a MAC, or one of three
        /// specific codes. It ends the polling in WaitForAsyncRequest early and turns the final
        /// result into Failure.
        /// </summary>
        private int ipSetupCallBackErrorCode;
        /// <summary>
        /// Maps a MAC string to an AsynchronousState value. RequestCamChangeIP fills it before
        /// StartChangeIP runs, so the table is complete before any callback can update it.
        /// </summary>
        private Hashtable requestAsyncStateTable;
        /// <summary>
        /// Shared by whichever operation is running; detection, setup and auto assignment each
        /// reset it or force it to 100.
        /// </summary>
        private int progressTotalPercent;
        /// <summary>
        /// Setup progress step: 100 divided by the device count plus DetectionTime. See
        /// SetupIPAddress for a worked value.
        /// </summary>
        private int progressBarIncrementPercent;
        private ErrorCode resultCode;
        private int resultCodeExtended;
        /// <summary>
        /// IPv4 address of the NIC matched in GetNicNo, in ConvertIp integer form. Auto assignment
        /// uses it for the default gateway and for the broadcast check.
        /// </summary>
        private int myIpAddr;
        private IPAddressAutoParameters ipAddressAutoParameters;
        /// <summary>
        /// Clones of the enabled devices for the current auto assignment. Its Count is the divisor
        /// for auto progress and the target that decides Success or Warning.
        /// </summary>
        private List<DeviceData> autoIpChangeList;

        /// <summary>
        /// Must be set before any start method is called; GetNicNo throws InvalidOperationException
        /// while it is null.
        /// </summary>
        public NetworkInterface NetworkInterface
        {
            get { return this.networkInterface; }
            set { this.networkInterface = value; }
        }

        public int DetectionTime
        {
            get { return this.detectionTime; }
            set { this.detectionTime = value; }
        }

        public bool IsBusy
        {
            get { return this.isBusy; }
        }

        /// <summary>
        /// Read once when detection starts, so changing it during a detection does not affect that
        /// run.
        /// </summary>
        public bool CanDetectMNOSwitch
        {
            get { return this.canDetectMNOSwitch; }
            set { this.canDetectMNOSwitch = value; }
        }

        /// <summary>
        /// Set by SetResult when a start method returns normally. Thrown exceptions and the later
        /// events do not change it.
        /// </summary>
        public ErrorCode ResultCode
        {
            get { return this.resultCode; }
        }

        public int ResultCodeExtended
        {
            get { return this.resultCodeExtended; }
        }

        /// <summary>
        /// Guards only the start methods. Callbacks and worker threads read and write the fields
        /// without it.
        /// </summary>
        object lockObject = new object();

        /// <summary>
        /// Created once when the type is initialised. GetInstance always returns this object, so
        /// all callers share its state and its isBusy flag.
        /// </summary>
        private static EasyIpSetting instance = new EasyIpSetting();

        /// <summary>
        /// Private, so only the static instance can exist. Besides setting the defaults, it points
        /// SharedInstance.AppLog at AcPssSdk.log under SharedInstance.DataPath.
        /// </summary>
        private EasyIpSetting()
        {
            SharedInstance.AppLog = new AppLogCtrl(Path.Combine(SharedInstance.DataPath, "AcPssSdk.log"));
            this.context = null;
            this.networkInterface = null;
            this.detectionTime = 5;
            this.isBusy = false;
            this.canDetectMNOSwitch = true;
            this.resultCode = ErrorCode.Success;
            this.resultCodeExtended = 0;
            this.myIpAddr = 0;
            this.ipAddressAutoParameters = null;

            DeviceDetectionCompleted = null;
            DeviceDetectionProgressChanged = null;
            IPAddressSetupCompleted = null;
            IPAddressSetupProgressChanged = null;

            cameraBootP = null;
            recorderBootP = null;

            this.autoIpChangeList = null;
            this.progressTotalPercent = 0;
            this.progressBarIncrementPercent = 0;

            deviceList = new List<DeviceData>();
            devResMutex = null;

            requestAsyncStateTable = new Hashtable();
            errorInfoList = new Dictionary<byte[], int>();
            ipSetupCallBackErrorCode = 0;
        }

        public static EasyIpSetting GetInstance()
        {
            return EasyIpSetting.instance;
        }

        /// <summary>
        /// Starts a detection and returns at once. The results arrive through
        /// DeviceDetectionProgressChanged and DeviceDetectionCompleted, raised from
        /// CallbackDetectDeviceProgress and CallbackDetectDeviceCamera.
        /// </summary>
        public ErrorCode StartDeviceDetection()
        {
            lock (lockObject)
            {
                // Resolved before the busy check, so a null or missing NIC throws even while
                // another operation runs. It also refreshes myIpAddr.
                int nicNo = GetNicNo(networkInterface);
                int detectionTimeMilliseconds = detectionTime;

                if (detectionTimeMilliseconds < 0)
                {
                    throw new InvalidOperationException("DetectionTime property is out of range.");
                }

                // The property is in seconds: the default 5 becomes a 5000 ms detection time, and
                // 0 gives 0 ms.
                detectionTimeMilliseconds *= 1000;

                if( this.isBusy == true )
                {
                    return this.SetResult(ErrorCode.Busy, 0);
                }
                else
                {
                    // Publishes the chosen NIC number to SharedInstance before the BootpCamera for
                    // that NIC is created.
                    SharedInstance.UseNicNo = nicNo;
                    cameraBootP = new BootpCamera(nicNo);
                    this.progressTotalPercent = 0;

                    ProtocolBootP.DelegateCallbackDetectDevice callback = new ProtocolBootP.DelegateCallbackDetectDevice(this.CallbackDetectDeviceCamera);
                    ProtocolBootP.DelegateCallbackDetectDeviceProgress callbackProgress = new ProtocolBootP.DelegateCallbackDetectDeviceProgress(this.CallbackDetectDeviceProgress);

                    // Captured before DetectDevices, so that callbacks arriving on another thread
                    // post their events to the caller's context.
                    this.context = SynchronizationContext.Current;
                    // The current CanDetectMNOSwitch value is boxed and comes back to the callback
                    // as detectArgument, so filtering uses the value from start time.
                    object retRef = (object)this.canDetectMNOSwitch;
                    int ret = cameraBootP.DetectDevices(detectionTimeMilliseconds, callback, callbackProgress, retRef );

                    // On failure isBusy stays false, and the detection's return code is kept in
                    // ResultCodeExtended.
                    if (this.cameraBootP.IsSuccess(ret) == false)
                    {
                        ErrorCode errorCode = this.SetResult(ErrorCode.Failure, ret);
                        return errorCode;
                    }

                    // Set only after DetectDevices accepted the request.
                    // CallbackDetectDeviceCamera clears it.
                    this.isBusy = true;
                }
            }

            return this.SetResult(ErrorCode.Success, 0);
        }

        /// <summary>
        /// The percent argument is divided by 100 with integer division and added to the running
        /// total. For example, 2500 adds 25, and any value below 100 adds nothing.
        /// </summary>
        private void CallbackDetectDeviceProgress(int percent)
        {
            this.progressTotalPercent += percent / 100;

            // Once the total passes 100 it is clamped and no event is raised for that step. The
            // completion callback then finds 100 and skips its own final progress event.
            if (this.progressTotalPercent > 100)
            {
                this.progressTotalPercent = 100;
                return;
            }

            // データ取得完了イベントコール
            if (this.DeviceDetectionProgressChanged != null)
            {
                // The args are built here, so the posted delegate reports the total as it stood at
                // this call.
                DeviceDetectionProgressChangedEventArgs args = new DeviceDetectionProgressChangedEventArgs(this.progressTotalPercent, null);

                SendOrPostCallback callback = new SendOrPostCallback(
                    delegate(object state)
                    {
                        this.DeviceDetectionProgressChanged(this, args);
                    }
                    );

                Utility.SendEventToUI(this.context, callback);
            }
        }

        // for カメラのデータを取得
        private void CallbackDetectDeviceCamera(int detectRet, object deviceData, object detectArgument)
        {
            // Runs once when detection ends. It first makes sure a 100 percent progress event was
            // sent, then builds the completion args from detectRet, posts them, and clears isBusy
            // last.
            bool canDetectMNOSwitch = (bool)detectArgument;
            SendOrPostCallback sendOrPostCallback;
            SendOrPostCallback sendOrPostCallback2 = null;

            // Skipped when progress already reached 100, so handlers do not get a second 100
            // event.
            if (this.progressTotalPercent != 100)
            {
                this.progressTotalPercent = 100;

                // データ取得完了イベントコール
                if (this.DeviceDetectionProgressChanged != null)
                {
                    DeviceDetectionProgressChangedEventArgs progArgs = new DeviceDetectionProgressChangedEventArgs(this.progressTotalPercent, null);

                    sendOrPostCallback = new SendOrPostCallback(
                        delegate(object state)
                        {
                            this.DeviceDetectionProgressChanged(this, progArgs);
                        }
                        );

                    Utility.SendEventToUI(this.context, sendOrPostCallback);
                    // Pauses half a second between the final progress event and the completion
                    // event.
                    Thread.Sleep(500);
                }
            }
            // データ取得完了イベントコール
            DeviceDetectionCompletedEventArgs args = new DeviceDetectionCompletedEventArgs();
            args.Cancelled = false;
            args.Devices = null;

            // A non-success code other than not-detected gives Failure and leaves Devices null.
            // Success converts the Hashtable. An exception while converting gives Failure with
            // extended code 0 and is written to the log.
            try
            {
                // RESULT_NOT_DETECTED is reported as success with an empty device list rather than
                // as a failure.
                if (detectRet == ProtocolBootP.RESULT_NOT_DETECTED)
                {
                    args.Devices = new DeviceData[0];
                    args.Result = ErrorCode.Success;
                    args.ResultCodeExtended = detectRet;
                }
                else if( detectRet != AcResult.SUCCEEDED )
                {
                    args.Result = ErrorCode.Failure;
                    args.ResultCodeExtended = detectRet;
                }
                else
                {
                    // deviceData is cast to Hashtable here. Any other type throws
                    // InvalidCastException, which the catch below turns into Failure.
                    args.Devices = this.GetDevices((Hashtable)deviceData, canDetectMNOSwitch);
                    args.Result = ErrorCode.Success;
                    args.ResultCodeExtended = 0;
                }
            }
            catch (Exception ex)
            {
                args.Result = ErrorCode.Failure;
                args.ResultCodeExtended = 0;

                SharedInstance.AppLog.Write("Leave Detect camera CallbackCam.\n" + ex.ToString());
            }

            if (this.DeviceDetectionCompleted != null)
            {
                if (sendOrPostCallback2 == null)
                {
                    sendOrPostCallback2 = new SendOrPostCallback(
                        delegate(object state)
                        {
                            this.DeviceDetectionCompleted(this, args);
                        }
                        );
                }

                Utility.SendEventToUI(this.context, sendOrPostCallback2);
            }

            // Cleared after the completion event has been handed to SendEventToUI.
            this.isBusy = false;
        }

        // PC自動設定
        public ErrorCode AssignIPAddressAuto(DeviceData[] deviceDatas, IPAddressAutoParameters param)
        {
            // Starts automatic assignment for the devices whose IPAddressChangeStatus is Enable,
            // and returns at once. Both arguments are validated before the lock, so invalid input
            // throws ArgumentNullException or ArgumentException and changes no state.
            CheckArgument(deviceDatas);
            CheckArgument(param);

            lock (lockObject)
            {
                // Also updates myIpAddr, which the worker uses for the default gateway and the
                // broadcast check.
                int nicNo = GetNicNo(networkInterface);

                //排他制御
                if (this.isBusy == true)
                {
                    return this.SetResult(ErrorCode.Busy, 0);
                }

                // Stored only after the busy check, as a running assignment reads it until it ends.
                this.ipAddressAutoParameters = param;
                this.autoIpChangeList = new List<DeviceData>();

                // enableChangeIp holds the same clone objects as autoIpChangeList, so the worker
                // fills in objects that are reported later. Disabled devices are not cloned and do
                // not appear in the result.
                List<DeviceData> enableChangeIp = new List<DeviceData>();
                foreach (DeviceData device in deviceDatas)
                {
                    if (device.IPAddressChangeStatus == IPAddressChangeStatus.Enable)
                    {
                        DeviceData data = device.Clone();
                        // 2001 stays on any clone that does not receive an address, so unassigned
                        // devices are reported with it.
                        data.Result = 2001;
                        this.autoIpChangeList.Add(data);

                        enableChangeIp.Add(data);
                    }
                }

                // Thrown after ipAddressAutoParameters and autoIpChangeList were already replaced,
                // but before isBusy is set, so no operation is left marked as running.
                if (enableChangeIp.Count() == 0)
                {
                    throw new InvalidOperationException("deviceDatas[].IPAddressChangeStatus can not disable all.");
                }

                SharedInstance.UseNicNo = nicNo;
                // Set inside the lock before the thread starts, so a second call cannot start in
                // between.
                this.isBusy = true;
                this.context = SynchronizationContext.Current;

                //自動IP割り当て実行スレッド起動
                Thread thread = new Thread(new ParameterizedThreadStart(this.AutoApplyIpAddrThread));
                // The worker receives its own array of the enabled clones. The method returns
                // Success without waiting for any ping.
                thread.Start(enableChangeIp.ToArray());

            }

            return this.SetResult(ErrorCode.Success, 0);
        }

        //自動IP割り当て実行
        private void AutoApplyIpAddrThread(object parm)
        {
            // Runs on its own thread. It turns the start address into a host number, collects free
            // addresses through GetPossibleForUseIpAddresses, writes them into the clones in order
            // and posts the completion. If the search fails, it reports Failure with the returned
            // code and no devices.
            DeviceData[] deviceData = (DeviceData[])parm;

            IPAddressSetupCompletedEventArgs completedArgs = new IPAddressSetupCompletedEventArgs();
            completedArgs.Cancelled = false;
            completedArgs.Devices = null;
            completedArgs.Kind = IPAddressSetupKind.AssignAuto;

            //サブネットマスクとスタートIPアドレスからスタートホストアドレスを取得
            int subnet = ConvertIp.ToInt(this.ipAddressAutoParameters.SubnetMask.ToString());
            int startIP = ConvertIp.ToInt(this.ipAddressAutoParameters.StartIPAddress.ToString());
            // Keeps only the host bits of the start address. Bits set in the mask are cleared, so
            // the network part of StartIPAddress is ignored.
            int nStartHostAddr = ~subnet & startIP;
            // Reverses the four bytes, for example 0x0A000000 becomes 0x0000000A, so the host part
            // can be stepped by plus and minus one in the ping loop. The broadcast host number is
            // converted the same way.
            nStartHostAddr = (int)((nStartHostAddr & 0xFF000000) >> 24) | (int)((nStartHostAddr & 0x00FF0000) >> 8) | (int)((nStartHostAddr & 0x0000FF00) << 8) | (int)((nStartHostAddr & 0x000000FF) << 24);

            int[] nAutoIPAddrs = null;
            int nAssignedIPCnt = 0;
            int nPingSendCnt = 0;

            // nAssignedIPCnt and nPingSendCnt start at zero and are counted up by the search.
            // nAutoIPAddrs is replaced with the chosen addresses.
            int nRet = GetPossibleForUseIpAddresses(nStartHostAddr, deviceData.Count(), ref nAssignedIPCnt, ref nPingSendCnt, ref nAutoIPAddrs);
            if(AcResult.SUCCEEDED != nRet)
            {
                // Busy is cleared before the failure event is posted.
                this.isBusy = false;
                completedArgs.Result = ErrorCode.Failure;
                completedArgs.ResultCodeExtended = nRet;

                if (this.IPAddressSetupCompleted != null)
                {
                    //IP再設定終了イベント
                    SendOrPostCallback callback1 = new SendOrPostCallback(
                        delegate(object state)
                        {
                            this.IPAddressSetupCompleted(this, completedArgs);
                        }
                        );

                    Utility.SendEventToUI(this.context, callback1);
                }

                return;
            }

            //設定パラメータ
            int settingIP;
            int assignCnt = 0;
            // Addresses go to the clones in list order, so the first enabled device gets the first
            // free address. Both bounds are needed. When the ping limit stops the search, the
            // array keeps its full length, so nAssignedIPCnt bounds it. Removing duplicates can
            // leave the array shorter than the count.
            for (settingIP = 0; settingIP < nAssignedIPCnt && settingIP < nAutoIPAddrs.Length; settingIP++)
            {
                this.autoIpChangeList[settingIP].IPAddress = new IPAddress(ConvertIp.ToByteArray(nAutoIPAddrs[settingIP]));
                this.autoIpChangeList[settingIP].SubnetMask = this.ipAddressAutoParameters.SubnetMask;
                this.autoIpChangeList[settingIP].Gateway = this.ipAddressAutoParameters.Gateway;
                this.autoIpChangeList[settingIP].HTTPPort = this.ipAddressAutoParameters.HTTPPort;
                // Each assigned device is set to Static and gets the subnet mask, gateway and HTTP
                // port from the parameters; Result 0 marks it as assigned.
                this.autoIpChangeList[settingIP].ConnectMode = ConnectMode.Static;
                this.autoIpChangeList[settingIP].Result = 0;
                assignCnt++;
            }

            // A final 100 percent event carries the ping and assignment counts, and is followed by
            // a half-second pause before the completion event.
            if (this.IPAddressSetupProgressChanged != null)
            {
                IPAddressSetupProgressChangedEventArgs changeArgs = new IPAddressSetupProgressChangedEventArgs(100, null);
                changeArgs.Kind = IPAddressSetupKind.AssignAuto;
                changeArgs.Count = new int[2];
                changeArgs.Count[0] = nPingSendCnt;
                changeArgs.Count[1] = nAssignedIPCnt;

                //IP再設定進捗イベント
                SendOrPostCallback callback = new SendOrPostCallback(
                    delegate(object state)
                    {
                        this.IPAddressSetupProgressChanged(this, changeArgs);
                    }
                    );

                Utility.SendEventToUI(this.context, callback);
                Thread.Sleep(500);
            }

            this.isBusy = false;

            // Success only when every enabled device got an address. For example, 4 devices and 3
            // free addresses give Warning, and the fourth clone keeps Result 2001.
            if (assignCnt == this.autoIpChangeList.Count())
            {
                completedArgs.Result = ErrorCode.Success;
            }
            else
            {
                completedArgs.Result = ErrorCode.Warning;
            }
            completedArgs.ResultCodeExtended = 0;
            // Devices lists every enabled clone, including those still at 2001.
            completedArgs.Devices = this.autoIpChangeList.ToArray();

            if (this.IPAddressSetupCompleted != null)
            {
                //IP再設定終了イベント
                SendOrPostCallback callback1 = new SendOrPostCallback(
                    delegate(object state)
                    {
                        this.IPAddressSetupCompleted(this, completedArgs);
                    }
                );

                Utility.SendEventToUI(this.context, callback1);
            }
        }

        //IPアドレス割当可能なIPアドレス取得
        private int GetPossibleForUseIpAddresses(int nStartHostAddr, int nWantIpAddrCnt, ref int nAssignedIPCnt, ref int nPingSendCnt, ref int[] nAutoIPAddrs)
        {
            //サブネットマスクからブルーキャストを求める
            int subnet = ConvertIp.ToInt(this.ipAddressAutoParameters.SubnetMask.ToString());
            // Collects up to nWantIpAddrCnt host addresses that did not answer a ping. It scans
            // ranges of at most five hosts from nStartHostAddr, upward or downward according to
            // Order. The counters are raised in place, so a recursive rescan adds to the same
            // totals. The broadcast host number has all host bits set and is byte-reversed like
            // the start host.
            int nBroadCastHostAddr = ~subnet;
            nBroadCastHostAddr = (int)((nBroadCastHostAddr & 0xFF000000) >> 24) | (int)((nBroadCastHostAddr & 0x00FF0000) >> 8) | (int)((nBroadCastHostAddr & 0x0000FF00) << 8) | (int)((nBroadCastHostAddr & 0x000000FF) << 24);
            ProtocolIcmp icmp = new ProtocolIcmp();

            // Sized for the wanted count. It is trimmed to the found count after the loop, but not
            // on the early return when the ping limit is reached.
            nAutoIPAddrs = new int[nWantIpAddrCnt];
            nAutoIPAddrs.Initialize();

            // At most five hosts per ping call. A PingTargetCount of 0 means no limit; a smaller
            // nonzero limit shrinks the batch, so a limit of 3 gives batches of 3.
            int  nSendAtOnce = 5;
            if (this.ipAddressAutoParameters.PingTargetCount != 0 && nSendAtOnce > this.ipAddressAutoParameters.PingTargetCount)
            {
                nSendAtOnce = this.ipAddressAutoParameters.PingTargetCount;
            }

            int nStartTargetHostAddr;
            int nEndTargetHostAddr;

            // Ascending covers start to start plus four, capped at the broadcast host. Descending
            // covers start minus four to start, or begins at host 1 when the start is below the
            // batch size. For example, ascending from host 10 pings 10 to 14, and descending from
            // host 3 pings 1 to 3.
            if (this.ipAddressAutoParameters.Order == IPAddressAutoOrder.Ascending)
            {
                //昇順IPアドレス割り当て
                nStartTargetHostAddr = nStartHostAddr;

                nEndTargetHostAddr = nStartTargetHostAddr + nSendAtOnce - 1;
                if (nEndTargetHostAddr > nBroadCastHostAddr)
                {
                    //ブロードキャストアドレスまで
                    nEndTargetHostAddr = nBroadCastHostAddr;
                }
            }
            else
            {
                //降順IPアドレス割り当て
                nEndTargetHostAddr = nStartHostAddr;
                if (nEndTargetHostAddr < nSendAtOnce)
                {
                    //先頭まで
                    nStartTargetHostAddr = StartHostAddress;
                }
                else
                {
                    nStartTargetHostAddr = nStartHostAddr - nSendAtOnce + 1;
                }
            }

            PingData[] pingData = null;
            int idx = 0;
            //指定数のIPアドレスが取得できるまで繰り返し
            do
            {
                // Pings the range with a 3000 ms timeout, and pingData receives the results. A
                // failed ping call aborts the whole search with 2003.
                int ret = icmp.Ping(this.myIpAddr, subnet, nStartTargetHostAddr, nEndTargetHostAddr, 3000, ref pingData);
                if (icmp.IsSuccess(ret) == false)
                {
                    return 2003;
                }

                //Pingコマンドでの送信数
                nPingSendCnt += nSendAtOnce;

                // Clamped to the limit, so the progress count never shows more pings than were
                // allowed.
                if (this.ipAddressAutoParameters.PingTargetCount != 0 && this.ipAddressAutoParameters.PingTargetCount < nPingSendCnt)
                {
                    //Pingコマンドでの送信数がIP自動設定での最大Ping処理数を超えているとき
                    nPingSendCnt = this.ipAddressAutoParameters.PingTargetCount;
                }

                //自動IP割り当て進捗度計算
                this.IPAutoProgressChanged(nAssignedIPCnt, nPingSendCnt);

                // Descending results are reversed, so the last entry returned is examined first.
                if( this.ipAddressAutoParameters.Order == IPAddressAutoOrder.Descending && pingData.Length > 0 )
                {
                    //降順IPアドレス割り当て
                    List<PingData> pingDataDescList = new List<PingData>(); ;
                    int pingCnt = pingData.Length - 1;
                    for( int pingDataCnt = 0; pingDataCnt < pingData.Length; pingDataCnt++ )
                    {
                        pingDataDescList.Add(pingData[pingCnt - pingDataCnt]);
                    }
                    
                    pingData = pingDataDescList.ToArray();
                }
                
                //PingResultから未使用のIPアドレスを取得
                for (int pingdatacnt = 0; pingdatacnt < pingData.Length && idx < nWantIpAddrCnt; pingdatacnt++)
                {
                    if( pingData[pingdatacnt] != null )
                    {
                        //各IPアドレスが使用できるかの判定
                        if (this.GetGatewayAddrByAutoApply()!= pingData[pingdatacnt].IpAddr)
                        {
                            //ゲートウェイのIPアドレスの判定
                            int hostmask = (int)(~subnet & 0xffffffff);
                            // Broadcast address of the PC's own network: all host bits added to
                            // the network part of myIpAddr, not of the start address.
                            int addr = (subnet & myIpAddr) + hostmask;
                            //ブロードキャストのIPアドレスの判定
                            if (addr != pingData[pingdatacnt].IpAddr)
                            {
                                //応答がなかったIPアドレス
                                if (AcResult.SUCCEEDED != pingData[pingdatacnt].Result)
                                {
                                    nAutoIPAddrs[idx++] = pingData[pingdatacnt].IpAddr;

                                    nAssignedIPCnt++;
                                    //自動IP割り当て進捗度計算
                                    this.IPAutoProgressChanged(nAssignedIPCnt, nPingSendCnt);
                                }
                            }
                        }
                    }
                }

                // With a limit, the search stops as soon as the ping count reaches it; otherwise
                // the next batch shrinks to what is left. For a limit of 12 the batches are 5, 5
                // and 2, and the search returns after the third.
                if (this.ipAddressAutoParameters.PingTargetCount != 0 )
                {
                    if (this.ipAddressAutoParameters.PingTargetCount <= nPingSendCnt)
                    {
                       return AcResult.SUCCEEDED;
                    }
                    else if (nSendAtOnce > this.ipAddressAutoParameters.PingTargetCount - nPingSendCnt)
                    {
                        nSendAtOnce = this.ipAddressAutoParameters.PingTargetCount - nPingSendCnt;
                    }
                }

                //次のPing送信アドレス計算
                //昇順IPアドレス割り当て
                if (this.ipAddressAutoParameters.Order == IPAddressAutoOrder.Ascending)
                {
                    nStartTargetHostAddr = nEndTargetHostAddr + 1;
                    if (nStartTargetHostAddr > nBroadCastHostAddr) break;

                    nEndTargetHostAddr = nStartTargetHostAddr + nSendAtOnce - 1;
                    if (nEndTargetHostAddr > nBroadCastHostAddr)
                    {
                        //ブロードキャストアドレスまで
                        nEndTargetHostAddr = nBroadCastHostAddr;
                    }
                }
                else
                {
                    //降順IPアドレス割り当て
                    if (nStartTargetHostAddr <= StartHostAddress) break;

                    // The next descending range ends just below the previous start.
                    if (nStartTargetHostAddr != 0)
                    {
                        nEndTargetHostAddr = nStartTargetHostAddr - 1;
                    }

                    if (nEndTargetHostAddr < nSendAtOnce)
                    {
                        //ホストアドレスの先頭まで
                        nStartTargetHostAddr = StartHostAddress;
                    }
                    else
                    {
                        nStartTargetHostAddr = nEndTargetHostAddr - nSendAtOnce + 1;
                    }
                }
            } while (idx < nWantIpAddrCnt);

            //サイズ再設定
            System.Array.Resize(ref nAutoIPAddrs, idx);

            //特定のIPアドレスのみ続けて使用した場合取得した値は正しくなくなるので、配列を再設定
            if (idx < nWantIpAddrCnt)
            {
                // When the scan ran out of range, a second pass starts from the other end and asks
                // only for the missing count: host 1 for ascending, or the host below broadcast
                // for descending.
                int[] appendAddrs = null;
                int nextStartHostAddr;

                //昇順IPアドレス割り当て
                if (this.ipAddressAutoParameters.Order == IPAddressAutoOrder.Ascending)
                {
                    nextStartHostAddr = StartHostAddress;
                }
                else
                {
                    //降順IPアドレス割り当て
                    nextStartHostAddr = nBroadCastHostAddr - 1;
                }

                // This scan began where a rescan would begin, so a rescan finds nothing more.
                if (nextStartHostAddr == nStartHostAddr)
                {
                    return AcResult.SUCCEEDED;
                }

                //IPアドレスの再取得
                int ret = this.GetPossibleForUseIpAddresses(nextStartHostAddr, nWantIpAddrCnt - idx, ref nAssignedIPCnt, ref nPingSendCnt, ref appendAddrs);
                if (AcResult.SUCCEEDED != ret)
                {
                    return ret;
                }

                // Grown to hold both parts, then trimmed back to at most the wanted count after
                // the copy.
                System.Array.Resize(ref nAutoIPAddrs, nAutoIPAddrs.Length + appendAddrs.Length);

                //取得したIPアドレスを再設定
                int appendAddrsIdx;
                for (appendAddrsIdx = 0; appendAddrsIdx < appendAddrs.Length && idx < nWantIpAddrCnt; appendAddrsIdx++)
                {
                    nAutoIPAddrs[idx++] = appendAddrs[appendAddrsIdx];
                }
                System.Array.Resize(ref nAutoIPAddrs, idx);

                //配列重複分の再設定
                Hashtable addrs = new Hashtable();
                int[] nAutoIPAddrsBeforeDupCheck = nAutoIPAddrs;
                nAutoIPAddrs = new int[idx];
                int nAutoIPAddrsIdx = 0;
                for (int cnt = 0; cnt < idx; cnt++)
                {
                    if (!addrs.ContainsKey(nAutoIPAddrsBeforeDupCheck[cnt]))
                    {
                        addrs.Add(nAutoIPAddrsBeforeDupCheck[cnt], nAutoIPAddrsBeforeDupCheck[cnt]);
                        nAutoIPAddrs[nAutoIPAddrsIdx++] = nAutoIPAddrsBeforeDupCheck[cnt];
                    }
                }

                //サイズ再設定
                System.Array.Resize(ref nAutoIPAddrs, nAutoIPAddrsIdx);
            }

            return AcResult.SUCCEEDED;
        }

        //ゲートウェイアドレスの計算
        private int GetGatewayAddrByAutoApply()
        {
            // Gateway from the parameters, in ConvertIp integer form. When it is 0, a value is
            // built from the PC's network part with the 0x01000000 bit set. Candidate addresses
            // are compared against this value, so it is never given out.
            int ret = ConvertIp.ToInt(this.ipAddressAutoParameters.Gateway.ToString());
            int subnet = ConvertIp.ToInt(this.ipAddressAutoParameters.SubnetMask.ToString());

            if (ret == 0)
            {
                ret = this.myIpAddr & subnet | 0x01000000;
            }

            return ret;
        }

        //自動IP割り当て進捗度計算
        private void IPAutoProgressChanged(int nAssignedIPCnt, int nPingSendCnt)
        {
            // Percent of enabled devices that already have an address; for example, 3 of 4 gives
            // 75. The divisor is never zero, because AssignIPAddressAuto refuses a list with no
            // enabled device.
            int progressPercent = nAssignedIPCnt * 100 / this.autoIpChangeList.Count();

            if (this.IPAddressSetupProgressChanged != null)
            {
                IPAddressSetupProgressChangedEventArgs args = new IPAddressSetupProgressChangedEventArgs(progressPercent, null);
                args.Kind = IPAddressSetupKind.AssignAuto;
                args.Count = new int[2];
                args.Count[0] = nPingSendCnt;
                args.Count[1] = nAssignedIPCnt;

                //IP再設定進捗イベント
                SendOrPostCallback callback = new SendOrPostCallback(
                    delegate(object state)
                    {
                        this.IPAddressSetupProgressChanged(this, args);
                    }
                    );

                Utility.SendEventToUI(this.context, callback);
            }
        }


        /// <summary>
        /// Starts changing the network settings of the given devices and returns at once. Every
        /// device in the array gets a request, whatever its IPAddressChangeStatus. Results arrive
        /// later from the change callback and from ChangeIpThread.
        /// </summary>
        public ErrorCode SetupIPAddress(DeviceData[] deviceDatas)
        {
            CheckArgument(deviceDatas);

            lock (lockObject)
            {
                // Same range rule as detection: the value is in seconds, and a negative value
                // throws.
                int detectionTime = this.detectionTime;
                if (detectionTime < 0)
                {
                    throw new InvalidOperationException("DetectionTime property is out of range.");
                }　

                int nicNo = GetNicNo(networkInterface); //ここでネットワークカードを探して情報を取得している。

                if (isBusy == true)
                {
                    return SetResult(ErrorCode.Busy, 0);
                }

                SharedInstance.UseNicNo = nicNo; //PCのIPアドレスの更新
                // Creates new BootpCamera and BootpRecorder objects for the NIC; all later steps
                // work on these two objects.
                cameraBootP = new BootpCamera(nicNo);
                recorderBootP = new BootpRecorder(nicNo);

                List<DetectedDeviceInfoCamera> changeIpCameraList = new List<DetectedDeviceInfoCamera>();
                foreach (DeviceData device in deviceDatas)
                {
                    DetectedDeviceInfoCamera cameraInfo = new DetectedDeviceInfoCamera();
                    cameraInfo.IpAddr = ConvertIp.ToInt(device.IPAddress);
                    cameraInfo.IpAddr_Rec_Pc = ConvertIp.ToInt(device.IPAddressPCPort);
                    cameraInfo.MacAddr = device.MACAddress.GetAddressBytes();
                    cameraInfo.SubnetIpAddr = ConvertIp.ToInt(device.SubnetMask);
                    cameraInfo.SubnetIpAddr_Rec_Pc = ConvertIp.ToInt(device.SubnetMaskPCPort);
                    cameraInfo.GatewayIpAddr = ConvertIp.ToInt(device.Gateway);
                    cameraInfo.HttpPortNo = device.HTTPPort;
                    cameraInfo.DnsMode = (int)device.DnsMode;
                    // ConnectMode becomes four flags. Advanced sets all four, Auto all but public,
                    // Dhcp only DHCP, and any other mode none. GetConnectMode reads the same flags
                    // back from detected devices.
                    switch (device.ConnectMode)
                    {
                        case ConnectMode.Advanced:
                            cameraInfo.EnablePublic = true;
                            cameraInfo.EnableDhcp = true;
                            cameraInfo.EnableAutoIp = true;
                            cameraInfo.EnableNetWorkModev4 = true;
                            break;
                        case ConnectMode.Auto:
                            cameraInfo.EnablePublic = false;
                            cameraInfo.EnableDhcp = true;
                            cameraInfo.EnableAutoIp = true;
                            cameraInfo.EnableNetWorkModev4 = true;
                            break;
                        case ConnectMode.Dhcp:
                            cameraInfo.EnablePublic = false;
                            cameraInfo.EnableDhcp = true;
                            cameraInfo.EnableAutoIp = false;
                            cameraInfo.EnableNetWorkModev4 = false;
                            break;
                        default:
                            cameraInfo.EnablePublic = false;
                            cameraInfo.EnableDhcp = false;
                            cameraInfo.EnableAutoIp = false;
                            cameraInfo.EnableNetWorkModev4 = false;
                            break;
                    }
                    changeIpCameraList.Add(cameraInfo);
                }

                // Fails when cameraBootP.CheckChangeIpRequest returns false. That case is reported
                // as Busy, and isBusy is left unchanged.
                bool checkState = InitChangeIP();
                if (checkState == false)
                {
                    return SetResult(ErrorCode.Busy, 0);
                }

                // Clear the static datafield to record the result.
                this.errorInfoList.Clear();
                // Setting of the IP address,checking for a device that has started up, Sending a setting packet ,Clear all store  

                this.ClearAllChangeIpRequest();

                //新IP情報格納
                foreach (DetectedDeviceInfoCamera newIpInfo in changeIpCameraList)
                {
                    // Each request is stocked in cameraBootP and gets a Request entry keyed by its
                    // MAC string. Hashtable.Add throws on a key already present, so two devices
                    // with the same MAC make this call throw.
                    this.RequestCamChangeIP(newIpInfo);
                }

                // Rebuilt after the requests are stocked. Its order matches deviceDatas, and each
                // clone keeps Result 2001 until a callback reports on its MAC.
                this.deviceList.Clear();
                foreach (DeviceData device in deviceDatas)
                {
                    DeviceData data = device.Clone();
                    data.Result = 2001;
                    deviceList.Add(data);
                }

                this.progressTotalPercent = 0;

                int nIPNumber = deviceDatas.Length;
                // One progress tick per device callback and one per waited second. For 3 devices
                // and DetectionTime 5 the step is 100 / 8 = 12, so all ticks add up to 96, and the
                // waiting thread then forces 100. The divisor is at least 1, because the array is
                // never empty and DetectionTime is never negative here.
                this.progressBarIncrementPercent = 100 / (nIPNumber + detectionTime);
                this.ipSetupCallBackErrorCode = 0;

                //設定完了以外のコールバックが来たときのみ返却コードが正しくなる

                this.context = SynchronizationContext.Current;

                // Start to change IP address.
                int ret = this.StartChangeIP(detectionTime);
                if (ret != 0)
                {
                    return SetResult(ErrorCode.Failure, ret);
                }

                // 設定スレッドを起動させる
                Thread thread = new Thread(new ParameterizedThreadStart(this.ChangeIpThread));
                // The worker receives the wait in whole seconds. isBusy is set after the thread
                // starts but still inside the lock, so no other start call can run in between.
                thread.Start(detectionTime);

                // 実行開始状態にする
                this.isBusy = true; ;
            }

            return SetResult(ErrorCode.Success, 0);
        }

        // 設定のスレッド
        private void ChangeIpThread(object param)
        {
            // Worker thread for SetupIPAddress. It waits for the callbacks, merges the per-MAC
            // results into deviceList, and posts one completion event with clones of that list.
            int detectionTime = (int)param;

            // wait for response packet
            WaitForAsyncRequest(detectionTime);

            //完了イベント
            IPAddressSetupCompletedEventArgs args = new IPAddressSetupCompletedEventArgs();
            args.Result = ErrorCode.Success;
            args.ResultCodeExtended = 0;

            // A callback error makes the whole result Failure with that code. Otherwise any
            // nonzero per-device result lowers Success to Warning, and a Failure is never lowered.
            if (this.ipSetupCallBackErrorCode != 0)
            {
                args.Result = ErrorCode.Failure;
                args.ResultCodeExtended = this.ipSetupCallBackErrorCode;
            }

            foreach (KeyValuePair<byte[], int> pair in this.errorInfoList)
            {
                string macAddr = ConvertMAC.ToString(pair.Key); //macをキーにしてエラーの配列を作っている。

                if (macAddr.Length > 0)
                {
                    // Compares PhysicalAddress.ToString of each stored device with
                    // ConvertMAC.ToString of the key. An entry whose text is empty or matches no
                    // device changes nothing.
                    int nIndex = this.deviceList.FindIndex(data => data.MACAddress.ToString() == macAddr);
                    if (nIndex != -1)
                    {
                        this.deviceList[nIndex].Result = pair.Value;
                        if (pair.Value != 0 && args.Result != ErrorCode.Failure)
                        {
                            args.Result = ErrorCode.Warning;
                        }
                    }
                }
            }

            // The devices are copied out only when a handler is attached; isBusy is cleared either
            // way once the event has been handed off.
            if (this.IPAddressSetupCompleted != null)
            {
                args.Cancelled = false;
                args.Devices = new DeviceData[this.deviceList.Count];
                for (int cnt = 0; cnt < this.deviceList.Count; cnt++)
                {
                    args.Devices[cnt] = this.deviceList[cnt].Clone();
                }
                args.Kind = IPAddressSetupKind.Setup;

                SendOrPostCallback sendOrPostCallback = new SendOrPostCallback(
                    delegate(object state)
                    {
                        this.IPAddressSetupCompleted(this, args);
                    }
                    );

                Utility.SendEventToUI(this.context, sendOrPostCallback);
            }

            isBusy = false;
        }

        // IPの変更を開始する
        private int StartChangeIP(int detectionTime)
        {
            // A new Mutex object for the named mutex is created on every start and is not owned
            // when created. SetAsyncState and WaitForAsyncRequest acquire and release it around
            // each table access.
            this.devResMutex = new Mutex(false, SystemAdminAsyncResMutex);

            // Same seconds-to-milliseconds conversion as detection.
            int detectionTimeMilliseconds = detectionTime * 1000;

            // カメラの設定用データが０以上のとき
            if (0 < cameraBootP.GetChangeIpRequestCount())
            {
                int ret = cameraBootP.StartChangeIPAddress(detectionTimeMilliseconds, this.CallbackChangeCamIP);
                if (this.cameraBootP.IsSuccess(ret) == false)
                {
                    return ret;
                }
            }

            return 0;
        }


        /// <summary>
        /// Called once per device response. It records the result in errorInfoList, marks the MAC
        /// Ok or Ng in the state table, adds one progress step and posts a progress event.
        /// </summary>
        private void CallbackChangeCamIP(int result, byte[] macAddress)
        {
            int state;

            if (cameraBootP.IsSuccess(result))
            {
                state = (int)AsynchronousState.Ok;
                this.errorInfoList.Add(macAddress, 0);
            }
            else
            {
                state = (int)AsynchronousState.Ng;
                // A failure without a MAC cannot be tied to a device, so it also becomes the
                // run-wide callback error that ends the wait early.
                if (macAddress == null)
                {
                    this.errorInfoList.Add(ConvertMAC.ToByteArry("00-00-00-00-00-00"), result);

                    // internal エラー
                    this.ipSetupCallBackErrorCode = result;
                }
                else
                {
                    this.errorInfoList.Add(macAddress, result);
                }
            }

            if (AcResult.SUCCEEDED != result)
            {
                // internal エラー
                if (2036 == result || 2018 == result || 2021 == result)
                {
                    this.ipSetupCallBackErrorCode = result;
                }
            }

            // テーブルに状態を記録します。
            if (macAddress != null)
            {
                SetAsyncState(macAddress, state);
            }

            // プログレスバーを変更
            this.progressTotalPercent += progressBarIncrementPercent;

            // プログレスバーを更新イベント発行
            if (this.IPAddressSetupProgressChanged != null)
            {
                IPAddressSetupProgressChangedEventArgs args = new IPAddressSetupProgressChangedEventArgs(this.progressTotalPercent, null);
                args.Kind = IPAddressSetupKind.Setup;
                // Count carries how many results have arrived so far.
                args.Count = new int[] { this.errorInfoList.Count };
                SendOrPostCallback callback = new SendOrPostCallback(
                    delegate(object state2)
                    {
                        this.IPAddressSetupProgressChanged(this, args);
                    }
                    );

                Utility.SendEventToUI(this.context, callback);
            }
        }


        /// <summary>
        /// Updates an entry only when its MAC string is already in the table, so callbacks for
        /// devices not requested in this run are ignored. The mutex is released on both paths.
        /// </summary>
        private void SetAsyncState(byte[] macAddress, int state)
        {
            this.devResMutex.WaitOne();

            string macstr = ConvertMAC.ToString(macAddress);
            if (!this.requestAsyncStateTable.ContainsKey(macstr))
            {
                // テーブルにない場合は何もしない
                this.devResMutex.ReleaseMutex();
                return;
            }

            this.requestAsyncStateTable[macstr] = state;

            this.devResMutex.ReleaseMutex();
        }



        /// <summary>
        /// Called only from ChangeIpThread. It first sleeps DetectionTime whole seconds with one
        /// progress step per second. It then polls every 100 ms until no entry is still Request or
        /// a callback error is set. The polling has no other time limit.
        /// </summary>
        private void WaitForAsyncRequest(int detectionTime)
        {
            // Posts a setup progress event with the given percent and result count, and can wait
            // half a second after posting.
            Action<int, int, bool> progressAction = (progress, count, isSleep) =>
            {
                if (this.IPAddressSetupProgressChanged != null)
                {
                    IPAddressSetupProgressChangedEventArgs args = new IPAddressSetupProgressChangedEventArgs(progress, null);
                    args.Kind = IPAddressSetupKind.Setup;
                    args.Count = new int[] { count };

                    SendOrPostCallback sendOrPostCallback = new SendOrPostCallback(
                        delegate(object state)
                        {
                            this.IPAddressSetupProgressChanged(this, args);
                        }
                    );

                    Utility.SendEventToUI(this.context, sendOrPostCallback);

                    if (isSleep)
                    {
                        Thread.Sleep(500);
                    }
                }
            };

            // The count sent in this phase is always 0; results are counted only in the final
            // event.
            for (int cnt = 0; cnt < detectionTime; cnt++)
            {
                Thread.Sleep(1000);

                this.progressTotalPercent += this.progressBarIncrementPercent;
                progressAction(this.progressTotalPercent, 0, false);
            }

            bool bIsContinue = false;
            while (!bIsContinue)
            {
                Thread.Sleep(100);

                // 重大なエラーが起こった場合は即時返却する
                if (this.ipSetupCallBackErrorCode != 0)
                {
                    break;
                }

                // The table is scanned under the named mutex, so a callback cannot change it
                // during the enumeration.
                this.devResMutex.WaitOne();

                bIsContinue = true;
                foreach (DictionaryEntry entry in this.requestAsyncStateTable)
                {
                    if ((int)entry.Value == (int)AsynchronousState.Request)
                    {
                        bIsContinue = false;
                        break;
                    }
                }

                this.devResMutex.ReleaseMutex();
            }

            // 値が変わっていなかった場合はイベント再呼び出しを行わない
            if (this.progressTotalPercent != 100)
            {
                // A final 100 event carries the number of results received, followed by a
                // half-second pause before the completion event.
                this.progressTotalPercent = 100;
                progressAction(this.progressTotalPercent, this.errorInfoList.Count, true);
            }
        }

        /// <summary>
        /// Stocks one change request and adds its Request entry. The key is the same
        /// ConvertMAC.ToString text that SetAsyncState looks up.
        /// </summary>
        private void RequestCamChangeIP(InfoIpAddr newIpInfo)
        {
            cameraBootP.StockChangeIPAddressRequest(new BootpInfoDevice(newIpInfo));
            this.requestAsyncStateTable.Add(Convert.ToString(ConvertMAC.ToString(newIpInfo.MacAddr)), (int)AsynchronousState.Request);
        }


        // 各クラスの変更依頼を保存する為のテーブルを解放する
        private void ClearAllChangeIpRequest()
        {
            // Clears stocked change requests in both objects. SetupIPAddress calls it after
            // InitChangeIP and before stocking the new requests.
            this.recorderBootP.ClearAllChangeIpRequest();
            this.cameraBootP.ClearAllChangeIpRequest();
        }



        // IP変更の開始処理をする際の確認を行う
        private bool InitChangeIP()
        {
            // Cleared first, so the table is empty even when the check below refuses.
            this.requestAsyncStateTable.Clear();


            // カメラの設定用データある場合は処理を行わない
            if (this.cameraBootP.CheckChangeIpRequest() == false)
            {
                return false;
            }

            // 設定用データを破棄する
            this.cameraBootP.ClearAllChangeIpRequest();

            return true;
        }

        /// <summary>
        /// 実行結果を設定する
        /// </summary>
        /// <param name="resultCode">実行結果</param>
        /// <param name="resultCodeExtended">実行結果の詳細コード</param>
        /// <returns>実行結果</returns>
        private ErrorCode SetResult(ErrorCode resultCode, int resultCodeExtended)
        {
            // Each public start method that returns normally comes through here. ResultCode and
            // ResultCodeExtended therefore describe the last returned value, not what later
            // callbacks report.
            this.resultCode = resultCode;
            this.resultCodeExtended = resultCodeExtended;
            return resultCode;
        }

        /// <summary>
        /// Turns the detection Hashtable of DetectedDeviceInfoCamera values into DeviceData items
        /// with Result 0. They follow the Hashtable's enumeration order, which Hashtable does not
        /// define.
        /// </summary>
        private DeviceData[] GetDevices(Hashtable deviceTable, bool canDetectMNOSwitch)
        {
            List<DeviceData> devices = new List<DeviceData>();

            foreach (DictionaryEntry item in deviceTable)
            {
                // The new object is replaced by the cast value on the next line. A value of
                // another type throws InvalidCastException, which the detection callback reports
                // as Failure.
                DetectedDeviceInfoCamera caminfo = new DetectedDeviceInfoCamera();
                caminfo = (DetectedDeviceInfoCamera)item.Value;
                if (canDetectMNOSwitch == false)
                {
                    // MNOスイッチを含まない場合
                    string MacAddr = ConvertMAC.ToString(caminfo.MacAddr, "-");
                    if (MacAddr.StartsWith(EasyIpSetting.MnoSwitchMacAddress1) || MacAddr.StartsWith(EasyIpSetting.MnoSwitchMacAddress2))
                    {
                        // skip
                        continue;
                    }
                }

                DeviceData device = new DeviceData();
                device.ModelName = caminfo.ModelName;
                device.IPAddress = new IPAddress(ConvertIp.ToByteArray(caminfo.IpAddr));
                device.IPAddressPCPort = new IPAddress(ConvertIp.ToByteArray(caminfo.IpAddr_Rec_Pc));
                device.SubnetMask = new IPAddress(ConvertIp.ToByteArray(caminfo.SubnetIpAddr));
                device.SubnetMaskPCPort = new IPAddress(ConvertIp.ToByteArray(caminfo.SubnetIpAddr_Rec_Pc));
                device.Gateway = new IPAddress(ConvertIp.ToByteArray(caminfo.GatewayIpAddr));
                device.MACAddress = new PhysicalAddress(caminfo.MacAddr);
                device.HTTPPort = caminfo.HttpPortNo;
                device.UserAuthState = (UserAuthState)caminfo.UserAuthState;
                device.CameraName = caminfo.CamTitle;
                // ConnectMode and IPAddressChangeStatus come from the device's flags and error
                // field, through the two helpers at the end of the class.
                device.ConnectMode = this.GetConnectMode(caminfo);
                device.DnsMode = (DnsMode)caminfo.DnsMode;
                device.IPAddressChangeStatus  = GetIPState(caminfo);
                device.Result = 0;
                devices.Add(device);
            }

            return devices.ToArray();
        }

        //現在のNICのデータ（IPアドレス）取得処理
        private int GetNicNo(NetworkInterface networkInterface)
        {
            // Finds the index of the NIC with the given MAC in the list from
            // Network.GetNetworkCardInfo, and as a side effect stores that NIC's IPv4 address in
            // myIpAddr. A null interface, a MAC not in the list, or a failed listing all throw
            // InvalidOperationException.
            int nicNo = -1;

            // 選択されたNICが存在するかチェック
            if (networkInterface == null)
            {
                throw new InvalidOperationException("NetworkInterface property can not be null.");
            }

            NetworkInterfaceInfo[] infos = null;
            int nRet = Network.GetNetworkCardInfo(ref infos);
            if (nRet != AcResult.SUCCEEDED && nRet != 2019)
            {
                throw new InvalidOperationException("Network Interface Card is not detected.");
            }

            // Result 2019 passes the first check but skips the search, so nicNo stays -1 and the
            // call throws below with the not-detected message.
            if (nRet != 2019)
            {
                // MACアドレスを判定し、NICデバイス番号を求める
                string macAddress = networkInterface.GetPhysicalAddress().ToString();
                foreach (var nic in infos.Select((v, i) => new { Value = v, Index = i }))
                {
                    string nicDevMacStr = ConvertMAC.ToString(nic.Value.MacAddr);
                    if (nicDevMacStr == macAddress)
                    {
                        nicNo = nic.Index;
                        myIpAddr = nic.Value.IPv4Address;
                        break;
                    }
                }
            }

            if (nicNo == -1)
            {
                throw new InvalidOperationException("Selected Network Interface Card is not detected.");
            }

            return nicNo;
        }

        /// <summary>
        /// Checks the array passed to SetupIPAddress and AssignIPAddressAuto: not null, at least
        /// one element, no null element or address field, and each numeric field in range. Messages
        /// name the failing element, for example deviceDatas[2].Gateway.
        /// </summary>
        private void CheckArgument(DeviceData[] deviceDatas)
        {
            Action<object, string> nullCheck = (obj, msg) =>
            {
                if (obj == null)
                {
                    throw new ArgumentNullException(msg);
                }
            };

            nullCheck(deviceDatas, "deviceDatas");

            if (deviceDatas.Length < 1)
            {
                throw new ArgumentException("The number of elements in the deviceDatas must be one or more.", "deviceDatas");
            }

            Func<string, int, string, string> getMsg = (arrayName, index, memberName) =>
            {
                var msg = new StringBuilder();
                msg.Append(arrayName);
                msg.Append("[");
                msg.Append(index.ToString());
                msg.Append("]");
                if (!string.IsNullOrEmpty(memberName))
                {
                    msg.Append(".");
                    msg.Append(memberName);
                }
                return msg.ToString();
            };

            foreach (var device in deviceDatas.Select((v, i) => new { Value = v, Index = i }))
            {
                var val = string.Empty;

                nullCheck(device.Value, getMsg("deviceDatas", device.Index, null));
                nullCheck(device.Value.ModelName, getMsg("deviceDatas", device.Index, "ModelName"));
                nullCheck(device.Value.IPAddress, getMsg("deviceDatas", device.Index, "IPAddress"));
                nullCheck(device.Value.SubnetMask, getMsg("deviceDatas", device.Index, "SubnetMask"));
                nullCheck(device.Value.Gateway, getMsg("deviceDatas", device.Index, "Gateway"));
                nullCheck(device.Value.MACAddress, getMsg("deviceDatas", device.Index, "MACAddress"));

                if (device.Value.HTTPPort < 0 || device.Value.HTTPPort > 65535)
                {
                    val = getMsg("deviceDatas", device.Index, "HTTPPort");
                    throw new ArgumentException(val + " is out of range.", val);
                }
                // Each enum is accepted from 0 up to the named member, so any integer cast outside
                // that range throws ArgumentException.
                if (device.Value.UserAuthState < 0 || device.Value.UserAuthState > UserAuthState.OtherAdmin)
                {
                    val = getMsg("deviceDatas", device.Index, "UserAuthState");
                    throw new ArgumentException(val + " is out of range.", val);
                }
                if (device.Value.ConnectMode < 0 || device.Value.ConnectMode > ConnectMode.Advanced)
                {
                    val = getMsg("deviceDatas", device.Index, "ConnectMode");
                    throw new ArgumentException(val + " is out of range.", val);
                }
                if (device.Value.DnsMode < 0 || device.Value.DnsMode > DnsMode.Manual)
                {
                    val = getMsg("deviceDatas", device.Index, "DnsMode");
                    throw new ArgumentException(val + " is out of range.", val);
                }
                if (device.Value.IPAddressChangeStatus < 0 || device.Value.IPAddressChangeStatus > IPAddressChangeStatus.Enable)
                {
                    val = getMsg("deviceDatas", device.Index, "IPAddressChangeStatus");
                    throw new ArgumentException(val + " is out of range.", val);
                }
            }
        }

        /// <summary>
        /// Checks the auto-assignment parameters. PingTargetCount may not be negative; 0 is
        /// allowed, and the search treats it as no ping limit.
        /// </summary>
        private void CheckArgument(IPAddressAutoParameters param)
        {
            Action<object, string> nullCheck = (obj, msg) =>
            {
                if (obj == null)
                {
                    throw new ArgumentNullException(msg);
                }
            };

            nullCheck(param, "param");
            nullCheck(param.StartIPAddress, "param.StartIPAddress");
            nullCheck(param.SubnetMask, "param.SubnetMask");
            nullCheck(param.Gateway, "param.Gateway");

            if (param.HTTPPort < 0 || param.HTTPPort > 65535)
            {
                throw new ArgumentException("param.HTTPPort is out of range.", "param.HTTPPort");
            }
            if (param.Order < 0 || param.Order > IPAddressAutoOrder.Descending)
            {
                throw new ArgumentException("param.Order is out of range.", "param.Order");
            }
            if (param.PingTargetCount < 0)
            {
                throw new ArgumentException("param.PingTargetCount is out of range.", "param.PingTargetCount");
            }
        }


        /// <summary>
        /// Reads the mode back from detected flags. DHCP off always gives Static. With DHCP on,
        /// IntegrateModel 1 gives Auto when AutoIp or NetWorkModev4 is set, else Dhcp.
        /// IntegrateModel 0 always gives Dhcp. Any other value gives Advanced for AutoIp with
        /// Public, Auto for AutoIp alone, and Dhcp otherwise.
        /// </summary>
        private ConnectMode GetConnectMode(DetectedDeviceInfoCamera caminfo)
        {
            ConnectMode val = ConnectMode.Static;

            if (caminfo.EnableDhcp)    // DHCP ON
            {
                if (caminfo.IntegrateModel == 1)// Integration
                {
                    if (caminfo.EnableAutoIp || caminfo.EnableNetWorkModev4) // IPv4 ON or AUTOIP ON
                    {
                        val = ConnectMode.Auto;
                    }
                    else
                    {                   // AUTOIP OFF
                        val = ConnectMode.Dhcp;
                    }
                }
                else if (caminfo.IntegrateModel == 0) // separate
                {
                    val = ConnectMode.Dhcp;
                }
                else  // NA Mode( NA is OS Mode=2 )
                {
                    if (caminfo.EnableAutoIp && !caminfo.EnablePublic)  // AUTOIP ON and PUBLIC OFF
                    {
                        val = ConnectMode.Auto;
                    }
                    else if (caminfo.EnableAutoIp && caminfo.EnablePublic) // AUTOIP ON and PUBLIC ON
                    {
                        val = ConnectMode.Advanced;
                    }
                    else    // AUTO IP OFF(and PUBLIC DON'T CARE)
                    {
                        val = ConnectMode.Dhcp;
                    }
                }
            }
            else
            {   // DHCP OFF
                val = ConnectMode.Static;
            }
            return val;
        }

        /// <summary>
        /// Only a device reported with NoError is Enable. Every other error value maps to Disable,
        /// which AssignIPAddressAuto skips.
        /// </summary>
        private IPAddressChangeStatus GetIPState(DetectedDeviceInfoCamera caminfo)
        {
            IPAddressChangeStatus state = IPAddressChangeStatus.Disable;
            if (caminfo.ErrorInformation == DetectedDeviceInfoCamera.eErrorInformation.NoError)    // 正常
            {
                state = IPAddressChangeStatus.Enable;
            }
            return state;
        }



    }
}
