using System;
using System.Net;
using System.Collections.Generic;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.PSSSDK
{
    /// <summary>
    /// Detect the device of ping confirmation type and Is the class to obtain the device information.
    /// </summary>
    public class PingGetInfoDetector
    {
        #region Private constant declare

        /// <summary>
        /// Slot indexes into the object array handed to the worker thread; Max must stay last
        /// because it sizes that array.
        /// </summary>
        enum ThreadParams
        {
            StartIPAddress = 0,
            EndIPAddress,
            CameraAdminName,
            CameraAdminPassword,

            Max
        }
        #endregion

        #region Private member
        /// <summary>
        /// Single shared instance created eagerly; the constructor is private, so every caller
        /// shares one busy flag and one handler list.
        /// </summary>
        private static PingGetInfoDetector instance = new PingGetInfoDetector();

        private DeviceDetectionCompletedEventHandler DeviceDetectionCompletedHandler = null;
        private SynchronizationContext context = null;

        private IPAddress startIPAddress = null;
        private IPAddress endIPAddress = null;
        private string cameraAdminName = null;
        private string cameraAdminPassword = null;

        private bool isBusy = false;
        private ErrorCode resultCode = ErrorCode.Success;
        private int resultCodeExtended = 0;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes an instance of the PingGetInfoDetector class. 
        /// </summary>
        private PingGetInfoDetector()
        {
            this.context = null;
            this.startIPAddress = null;
            this.endIPAddress = null;
            this.cameraAdminName = null;
            this.cameraAdminPassword = null;
            this.isBusy = false;
            this.resultCode = ErrorCode.Success;
            this.resultCodeExtended = 0;
            this.DeviceDetectionCompletedHandler = null;
        }
        #endregion

        #region Public event declare

        /// <summary>
        /// This event is when the device detection finished.
        /// This event will be raised when processing is completed or canceled.
        /// </summary>
        /// <example>
        /// Event handler will <see cref="DeviceDetectionCompletedEventArgs"/>
        /// in the event parameter.
        /// </example>
        public event DeviceDetectionCompletedEventHandler DeviceDetectionCompleted
        {
            // Lock-free subscribe: retries the combine until no other thread has changed the
            // handler list between reading and swapping it.
            add
            {
                DeviceDetectionCompletedEventHandler before = DeviceDetectionCompletedHandler;
                DeviceDetectionCompletedEventHandler after;
                do
                {
                    after = before;
                    DeviceDetectionCompletedEventHandler now =
                        (DeviceDetectionCompletedEventHandler)Delegate.Combine(after, value);
                    before = System.Threading.Interlocked.CompareExchange(ref DeviceDetectionCompletedHandler,
                        now, after);
                } while (before != after);
            }
            // Same retry loop for unsubscribe, so a concurrent add or remove is never lost.
            remove
            {
                DeviceDetectionCompletedEventHandler before = DeviceDetectionCompletedHandler;
                DeviceDetectionCompletedEventHandler after;
                do
                {
                    after = before;
                    DeviceDetectionCompletedEventHandler now =
                        (DeviceDetectionCompletedEventHandler)Delegate.Remove(after, value);
                    before = System.Threading.Interlocked.CompareExchange(ref DeviceDetectionCompletedHandler,
                        now, after);
                } while (before != after);
            }
        }
        #endregion

        #region Public property declare

        /// <summary>
        /// [Read / write] to set the start address of the device detection.
        /// Set before executing the device detection.
        /// </summary>
        public IPAddress StartIPAddress
        {
            get
            {
                return this.startIPAddress;
            }
            set
            {
                this.startIPAddress = value;
            }
        }

        /// <summary>
        /// [Read / write] to set the end address of the device detection.
        /// Set before executing the device detection.
        /// </summary>
        public IPAddress EndIPAddress
        {
            get
            {
                return this.endIPAddress;
            }
            set
            {
                this.endIPAddress = value;
            }
        }

        /// <summary>
        /// [Read / write] to set the camera administrator name.
        /// Set before executing the device detection.
        /// </summary>
        public string CameraAdminName
        {
            get
            {
                return this.cameraAdminName;
            }
            set
            {
                this.cameraAdminName = value;
            }
        }

        /// <summary>
        /// [Read / write] to set the camera administrator password.
        /// Set before executing the device detection.
        /// </summary>
        public string CameraAdminPassword
        {
            get
            {
                return this.cameraAdminPassword;
            }
            set
            {
                this.cameraAdminPassword = value;
            }
        }

        /// <summary>
        /// [Read only] to get running state.
        /// <value><c>true</c> if an updating process is now running.</value>
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return this.isBusy;
            }
        }

        /// <summary>
        /// [Read only] to get the result of the last operation.
        /// <see cref="ErrorCode"/> member
        /// succeeded, failed
        /// </summary>
        public ErrorCode ResultCode
        {
            get
            {
                return this.resultCode;
            }
        }

        /// <summary>
        /// [Read only] to get an extended result code of the last operation.
        /// </summary>
        public int ResultCodeExtended
        {
            get
            {
                return this.resultCodeExtended;
            }
        }
        #endregion

        #region Public static method declare

        /// <summary>
        /// To obtain the instance of the PingGetInfoDetector class. 
        /// </summary>
        /// <returns>
        /// <see cref="PingGetInfoDetector"/>
        /// </returns>
        public static PingGetInfoDetector GetInstance()
        {
            return PingGetInfoDetector.instance;
        }
        #endregion

        #region Public method declare

        /// <summary>
        /// To perform device detection.
        /// After you have completed the setup run, run the device detection.
        /// </summary>
        /// <returns>
        /// <see cref="ErrorCode"/>
        /// successed, waring, failed and busy is returned.
        /// </returns>
        public ErrorCode StartDeviceDetection()
        {
            // Input parameter check
            this.CheckDetectionParameter();

            // Parameters are checked and defaulted before the busy test, so a second call while
            // busy can still throw on bad input or replace null credentials with empty strings.
            if (this.isBusy == true)
            {
                return this.SetResult(ErrorCode.Busy, 0);
            }

            // Captured on the calling thread so the completed event can be posted back to it; with
            // no context, the event runs on the worker thread.
            SynchronizationContext context = SynchronizationContext.Current;
            this.context = context;
            // The flag is cleared only by the worker thread at the end of a run; an exception
            // there leaves it set and every later start returns Busy.
            this.isBusy = true;

            // parameter of the device detection thread creation
            Object[] threadParms = new Object[(int)ThreadParams.Max];
            // Addresses and credentials are copied into the array now, so changing the properties
            // while the thread runs does not affect this scan.
            threadParms[(int)ThreadParams.StartIPAddress] = ConvertIp.ToInt(this.startIPAddress);
            threadParms[(int)ThreadParams.EndIPAddress] = ConvertIp.ToInt(this.endIPAddress);
            threadParms[(int)ThreadParams.CameraAdminName] = this.cameraAdminName;
            threadParms[(int)ThreadParams.CameraAdminPassword] = this.cameraAdminPassword;

            // start of the device detection thread
            Thread thread = new Thread(new ParameterizedThreadStart(this.DeviceDetectionThread));
            thread.Start(threadParms);

            // returns results
            return this.SetResult(ErrorCode.Success, 0);
        }
        #endregion

        #region Private method declare

        /// <summary>
        /// This method is separate thread when performing the device detection
        /// </summary>
        /// <param name="threadParms">Devices runs obtained information acquisition thread parameters</param>
        private void DeviceDetectionThread(Object threadParms)
        {
            // Create the processing for the event publishing thread UI
            Action<DeviceData[], ErrorCode, int> eventThreadProc = (_devices, _result, _extended) =>
            {
                // With no subscriber, the results of the run are discarded.
                if (this.DeviceDetectionCompletedHandler != null)
                {
                    DeviceDetectionCompletedEventArgs args = new DeviceDetectionCompletedEventArgs();
                    args.Cancelled = false;
                    args.Devices = _devices;
                    args.Result = _result;
                    args.ResultCodeExtended = _extended;
                    SendOrPostCallback event_Callback = delegate(Object state)
                    {
                        this.DeviceDetectionCompletedHandler(this, args);
                    };
                    Utility.SendEventToUI(context, event_Callback);
                }
            };

            // Obtain devices run information acquisition thread parameters
            Object[] parms = (Object[])threadParms;
            // The addresses are turned into host-order integers so that plus one steps to the next
            // address and subtraction counts them.
            int startIPAddress = IPAddress.HostToNetworkOrder((Int32)parms[(int)ThreadParams.StartIPAddress]);
            int endIPAddress = IPAddress.HostToNetworkOrder((Int32)parms[(int)ThreadParams.EndIPAddress]);
            string userName = (string)parms[(int)ThreadParams.CameraAdminName];
            string passWord = (string)parms[(int)ThreadParams.CameraAdminPassword];

            ProtocolIcmp icmp = new ProtocolIcmp();

            // Reserve a list corresponding to the small enough of information that can be detected from the start and end addresses
            int useListSize = endIPAddress - startIPAddress + 1;
            TargetDeviceInfo[] pingList = new TargetDeviceInfo[useListSize];

            //  Allocate a memory for the target camera list
            IPAddress currentIpAddress = null;
            for (int i = 0; i < useListSize; i++)
            {
                TargetDeviceInfo current = new TargetDeviceInfo();

                Int32 ip = startIPAddress;
                // Byte swap back to network order for the IPAddress constructor, e.g. host value
                // 0xC0A8000A becomes 0x0A00A8C0, which yields 192.168.0.10.
                Int32 ip_net = (Int32)((ip & 0xff000000) >> 24) |
                        (Int32)((ip & 0x00ff0000) >> 8) |
                        (Int32)((ip & 0x0000ff00) << 8) |
                        (Int32)((ip & 0x000000ff) << 24);
                currentIpAddress = new IPAddress(ConvertIp.ToByteArray(ip_net));
                current.IpAddress = currentIpAddress;

                pingList[i] = current;
                // Incrementing the host-order value moves across octet boundaries, e.g. x.x.0.255
                // goes to x.x.1.0.
                startIPAddress = startIPAddress + 1;
            }

            // Registered ip address list to obtain the camera information to ping.
            PingControl pingHandle = new PingControl();
            pingHandle.PingDevices(pingList);

            // Extracted list of pings that pass to obtain the information of the camera.
            List<TargetDeviceInfo> pingSucceedList = new List<TargetDeviceInfo>();
            foreach (TargetDeviceInfo t in pingList)
            {
                // Only devices that answered are queried, and only they receive the credentials.
                if (PingControl.IsSuccess(t.Result) == true)
                {
                    t.UserName = userName;
                    t.Password = passWord;
                    pingSucceedList.Add(t);
                }
            }

            // if there is zero to information acquisition destination, skip acquisition of the information thereafter
            int targetCount = pingSucceedList.Count;
            if (targetCount == 0)
            {
                // An empty array, not null, with Success tells the subscriber that the range was
                // scanned and nothing answered.
                eventThreadProc(new DeviceData[0], ErrorCode.Success, 0);
                this.isBusy = false;
                return;
            }

            // Obtain information on the camera and store in a list
            DeviceCtrl.StGetInfo[] getInfoList = null;
            TargetDeviceInfo[] getInfoTarget = pingSucceedList.ToArray();
            int GetInfoCount = pingSucceedList.Count;
            DeviceCtrl.GetInfo(getInfoTarget, ref getInfoList);

            // of the result of getting information, it is set to the return value
            List<DeviceData> DevicesList = new List<DeviceData>();
            for (int i = 0; i < GetInfoCount; i++)
            {
                DeviceData result = new DeviceData();
                result.Result = 0;
                // Detection does not read the authentication state, so every entry reports
                // NoEasyIp.
                result.UserAuthState = UserAuthState.NoEasyIp;
                result.IPAddress = getInfoTarget[i].IpAddress;
                result.HTTPPort = getInfoTarget[i].HttpPort;
 
                // getInfoList is read by the same index as getInfoTarget, so GetInfo must return
                // one slot per target in the same order. A null slot means no information came
                // back, and the ping result is reported instead of a model and MAC address.
                if (getInfoList[i] == null)
                {
                    result.Result = getInfoTarget[i].Result;
                }
                else
                {
                    result.ModelName = getInfoList[i].name;
                    result.MACAddress = new System.Net.NetworkInformation.PhysicalAddress(ConvertMAC.ToByteArry(getInfoList[i].mac));
                }

                DevicesList.Add(result);
            }

            // 処理終了を通知
            eventThreadProc(DevicesList.ToArray(), ErrorCode.Success, 0);
            // Cleared after the event is posted, so a handler running through a context may still
            // see IsBusy as true and get Busy if it starts a new scan.
            this.isBusy = false;
            return;
        }

        /// <summary>
        /// This method checks whether the input parameter has a correct value.
        /// </summary>
        private void CheckDetectionParameter()
        {
            if (this.startIPAddress == null)
            {
                throw new InvalidOperationException("StartIPAddress property can not be null.");
            }

            if (this.endIPAddress == null)
            {
                throw new InvalidOperationException("EndIPAddress property can not be null.");
            }

            int startIPAddressInt = IPAddress.HostToNetworkOrder(ConvertIp.ToInt(this.startIPAddress));
            int endIPAddressInt = IPAddress.HostToNetworkOrder(ConvertIp.ToInt(this.endIPAddress));
            // Compared in host order so the check follows address order; in network order the
            // bytes would compare in the wrong significance.
            if (startIPAddressInt > endIPAddressInt)
            {
                throw new InvalidOperationException("EndIPAddress property must be greater than StartIPAddress property.");
            }

            // Null credentials become empty strings so that the thread parameters and the targets
            // never carry null.
            if (this.cameraAdminName == null)
            {
                this.cameraAdminName = string.Empty;
            }

            if (this.cameraAdminPassword == null)
            {
                this.cameraAdminPassword = string.Empty;
            }
        }

        /// <summary>
        /// Set the result value.
        /// </summary>
        /// <param name="resultCode"><see cref="ErrorCode"/></param>
        /// <param name="resultCodeExtended"></param>
        /// <returns></returns>
        private ErrorCode SetResult(ErrorCode resultCode, int resultCodeExtended)
        {
            // The stored code reflects only the last start call, not the outcome of the scan; that
            // outcome arrives in the completed event.
            this.resultCode = resultCode;
            this.resultCodeExtended = resultCodeExtended;
            return this.resultCode;
        }

        #endregion
    }
}
