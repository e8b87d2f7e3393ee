/*
 * Keeps one shared EquipmentDetection that starts device detection on the network adapter chosen
 * in NetworkAdapterSettingManager, working through the EasyIpSetting object taken at construction.
 * startDeviceDetection resolves the adapter, records its MAC address with ASDB, attaches the
 * static CompEvent and ChangeEvent handlers to EasyIpSetting and starts a timed detection.
 * DeviceDetectionCompleted detaches those handlers again. The handler properties are static, so
 * their values are shared by every caller and must be assigned before a start.
 */
using System.Net.NetworkInformation;
using System.Windows;
using Lorvolin.Bus.AdminConsole.PSSSDK;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Equipment = Lorvolin.Bus.Asx.FW.Equipments;
using EquipmentsCommon = Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ２．８．１５	機器収集(叩き台)
    /// </summary>
    public class EquipmentDetection
    {
        private static EquipmentDetection _equipmentDetection;
        /// <summary>
        /// Handlers are kept in static fields, so they outlive any one instance and are shared by
        /// every user of the class.
        /// </summary>
        private static DeviceDetectionCompletedEventHandler _compEvent;
        private static DeviceDetectionProgressChangedEventHandler _changeEvent;
        private static IPAddressSetupCompletedEventHandler _compEventIPAddrSet;
        private static IPAddressSetupProgressChangedEventHandler _changeEventIPAddrSet;
        private EasyIpSetting _easyIpSetting;

        public EasyIpSetting EasyIpSettingInfo
        {
            get
            {
                return this._easyIpSetting;
            }
        }

        #region 機器検出処理開始
        /// <summary>
        /// 機器検出処理開始
        /// </summary>
        /// <param name="detectionTime">検出時間(秒)</param>
        /// <returns>ErrorCode</returns>
        public ErrorCode startDeviceDetection(int detectionTime)
        {
            // Without a matching Ethernet adapter, nothing is subscribed or started and SendError
            // is returned.
            NetworkInterface netInfo = GetNetWork();

            if (netInfo == null)
            {
                return ErrorCode.CommonNetwork_Error_SendError;
            }
            //設定画面にはMACアドレスの項目が無いので、初期値を設定を初期化後に設定。
            ASDBRemoteObjectManager.Instance.ASDB.SetMacAddrToRegister(NetworkAdapterSettingManager.Instance.MacAddr);

            // Each call wraps the current CompEvent and ChangeEvent values in new delegates, so
            // reassigning the properties later does not change what is attached. Every start needs
            // a matching DeviceDetectionCompleted; otherwise the next start attaches a second copy
            // and the handlers run twice per event.
            this._easyIpSetting.DeviceDetectionCompleted += new DeviceDetectionCompletedEventHandler(CompEvent);
            this._easyIpSetting.DeviceDetectionProgressChanged += new DeviceDetectionProgressChangedEventHandler(ChangeEvent);
            this._easyIpSetting.NetworkInterface = netInfo;
            this._easyIpSetting.CanDetectMNOSwitch = false;
            // detectionTime is in seconds, per the parameter doc, and is passed through unchanged.
            this._easyIpSetting.DetectionTime = detectionTime;

            // On a failed start the handlers stay attached; in this class only
            // DeviceDetectionCompleted removes them.
            if (this._easyIpSetting.StartDeviceDetection() != ErrorCode.CommonNetwork_Error_OK)
            {
                return ErrorCode.CommonNetwork_Error_SendError;
            }
            return ErrorCode.CommonNetwork_Error_OK;
        }
        #endregion
        #region DeviceDetectionCompleted


        /// <summary>
        /// DeviceDetectionCompleted
        /// </summary>
        public void DeviceDetectionCompleted()
        {
            // Removal works because a new wrapper around the same delegate instance compares equal
            // to the one that was added; if CompEvent or ChangeEvent has been reassigned since the
            // start, the old wrappers stay attached.
            this._easyIpSetting.DeviceDetectionCompleted -= new DeviceDetectionCompletedEventHandler(CompEvent);
            this._easyIpSetting.DeviceDetectionProgressChanged -= new DeviceDetectionProgressChangedEventHandler(ChangeEvent);
        }
        #endregion

        #region NICの取得
        /// <summary>
        /// NICの取得
        /// </summary>
        /// <returns></returns>
        private NetworkInterface GetNetWork()
        {
            NetworkInterface nic = null;
            // Returns null when no adapter is selected, or when no Ethernet-type interface on the
            // machine has the selected adapter's Description; wireless and other interface types
            // are never matched.
            NetworkAdapterCustomItem item = NetworkAdapterSettingManager.Instance.SelectedValue;
            if (item != null)
            {
                foreach (NetworkInterface tmp in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (tmp.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        if (item.nic.Description == tmp.Description)
                        {
                            // The stored item.nic is returned rather than the freshly enumerated
                            // interface, so the match only confirms that an Ethernet adapter with
                            // that description is still present.
                            nic = item.nic;
                            break;
                        }
                    }
                }
            }
            return nic;
        }
        #endregion

        #region 機器検出処理 進行状態通知イベント通知
        /// <summary>
        /// 機器検出処理 進行状態通知イベント通知
        /// </summary>
        public static DeviceDetectionProgressChangedEventHandler ChangeEvent
        {
            get { return _changeEvent; }
            set { _changeEvent = value; }
        }
        #endregion

        #region 機器検出処理 完了通知イベント通知
        /// <summary>
        /// 機器検出処理 完了通知イベント通知
        /// </summary>
        public static DeviceDetectionCompletedEventHandler CompEvent
        {
            get { return _compEvent; }
            set { _compEvent = value; }
        }
        #endregion

        #region IPアドレス設定 進行状況通知イベント通知
        /// <summary>
        /// IPアドレス設定 進行状況通知イベント通知
        /// </summary>
        public static IPAddressSetupProgressChangedEventHandler ChangeEventIPAddrSet
        {
            get { return _changeEventIPAddrSet; }
            set { _changeEventIPAddrSet = value; }
        }
        #endregion
        #region IPアドレス設定 完了通知イベント通知 
        /// <summary>
        /// IPアドレス設定 完了通知イベント通知
        /// </summary>
        public static IPAddressSetupCompletedEventHandler CompEventIPAddrSet
        {
            get { return _compEventIPAddrSet; }
            set { _compEventIPAddrSet = value; }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(デフォルト)
        /// </summary>
        public EquipmentDetection()
        {
            
            // EasyIpSetting comes from its own GetInstance, so this class drives detection through
            // whatever object GetInstance returns.
            this._easyIpSetting = EasyIpSetting.GetInstance();
        }
        #endregion

        private static object _syncRoot = new object();

        #region インスタンス
        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        public static EquipmentDetection Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating an
                // instance.
                if (_equipmentDetection == null)
                {
                    lock (_syncRoot)
                    {
                        if (_equipmentDetection == null)
                        {
                            _equipmentDetection = new EquipmentDetection();
                        }
                    }
                }
                return _equipmentDetection;
            }
        }
        #endregion
    }
}
