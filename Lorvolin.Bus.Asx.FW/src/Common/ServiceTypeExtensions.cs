/*
 * Maps ASMServiceType values to service display names and to start/stop timeouts in seconds. Names
 * come from a fixed list indexed by the enum's byte value. Each timeout lookup first rereads seven
 * keys through ConstantManager into static fields. A key that is missing, unparsable or outside 1
 * to 60 falls back to 30. The lookup then returns the field for the requested service. The string
 * overload turns a display name into the enum through its position in the list, so list order and
 * enum order must agree.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public static class ServiceTypeExtensions 
    {
        /// <summary>
        /// All seven services share the same bounds: a default of 30 and an inclusive range of 1 to
        /// 60.
        /// </summary>
        private const string AUTODELETER_CONTROL_TIMEOUT_KEY = "AutoDeleterControlTimeOut";
        private const int    AUTODELETER_CONTROL_TIMEOUT_DEFAULT = 30;
        private const int    AUTODELETER_CONTROL_TIMEOUT_MAX = 60;
        private const int    AUTODELETER_CONTROL_TIMEOUT_MIN = 1;

        private const string LORVOLIN_ALARMRECEIVER_CONTROL_TIMEOUT_KEY   = "LorvolinAlarmReceiverControlTimeOut";
        private const int    LORVOLIN_ALARMRECEIVER_CONTROL_TIMEOUT_DEFAULT     = 30;
        private const int    LORVOLIN_ALARMRECEIVER_CONTROL_TIMEOUT_MAX         = 60;
        private const int    LORVOLIN_ALARMRECEIVER_CONTROL_TIMEOUT_MIN         = 1;

        private const string TIMELINE_CONTROL_TIMEOUT_KEY = "TimeLineControlTimeOut";
        private const int TIMELINE_CONTROL_TIMEOUT_DEFAULT = 30;
        private const int TIMELINE_CONTROL_TIMEOUT_MAX = 60;
        private const int TIMELINE_CONTROL_TIMEOUT_MIN = 1;

        private const string HTTPRECEIVE_CONTROL_TIMEOUT_KEY = "HTTPReceiveControlTimeOut";
        private const int HTTPRECEIVE_CONTROL_TIMEOUT_DEFAULT = 30;
        private const int HTTPRECEIVE_CONTROL_TIMEOUT_MAX = 60;
        private const int HTTPRECEIVE_CONTROL_TIMEOUT_MIN = 1;

        private const string ASDB_CONTROL_TIMEOUT_KEY = "ASDBControlTimeOut";
        private const int    ASDB_CONTROL_TIMEOUT_DEFAULT = 30;
        private const int    ASDB_CONTROL_TIMEOUT_MAX = 60;
        private const int    ASDB_CONTROL_TIMEOUT_MIN = 1;

        private const string ASMSERVICE_MANAGER_CONTROL_TIMEOUT_KEY = "ASMServiceManagerControlTimeOut";
        private const int ASMSERVICE_MANAGER_CONTROL_TIMEOUT_DEFAULT = 30;
        private const int ASMSERVICE_MANAGER_CONTROL_TIMEOUT_MAX = 60;
        private const int ASMSERVICE_MANAGER_CONTROL_TIMEOUT_MIN = 1;

        private const string HDD_SMART_INFO_SERVICE_TIMEOUT_KEY = "HDDSMARTInfoServiceTimeOut";
        private const int    HDD_SMART_INFO_SERVICE_TIMEOUT_DEFAULT = 30;
        private const int    HDD_SMART_INFO_SERVICE_TIMEOUT_MAX = 60;
        private const int    HDD_SMART_INFO_SERVICE_TIMEOUT_MIN = 1;

        /// <summary>
        /// Position i holds the name for the enum value whose byte is i; ServiceName and
        /// GetStartStopTimeOutValue both depend on this order.
        /// </summary>
        static List<string> _names = new List<string>() { "AutoDeleter",
                                                          "ASM300AlarmServices",
                                                          "ASM300 Time Line Service",
                                                          "ASM300 HTTP Receive Service",
                                                          "ASDB",
                                                          "ASMServiceManager",
                                                          "ASM300 HDD SMART Info Service" };

        public static string ServiceName(this ASMServiceType service)
        { 
            // A service beyond the list (other editions' services) goes by its member name.
            return (byte)service < _names.Count ? _names[(byte)service] : service.ToString();
        }

        public static int GetStartStopTimeOutValue(string service)
        {
            // Refreshes the static fields; GetStartStopTimeOut repeats the refresh, so the
            // settings are read twice on this path.
            GetAllServiceTimeOutValue();
            // A name that is not in the list gives IndexOf -1, and the unchecked byte cast turns
            // that into 255. Unless the enum has a member at 255, no switch case matches and the
            // 30-second default comes back.
            return GetStartStopTimeOut((ASMServiceType)(byte)_names.IndexOf(service));
        }

        /// <summary>
        /// The returned value is always between 1 and 60, because each field is range-checked
        /// before it is stored.
        /// </summary>
        public static int GetStartStopTimeOut(this ASMServiceType service)
        {
            // 初期値設定
            int timeout = TIMELINE_CONTROL_TIMEOUT_DEFAULT;

            // 最新内容取得
            GetAllServiceTimeOutValue();

            // A service with no case here keeps the starting value, the TimeLine default of 30.
            switch (service)
            {
                case ASMServiceType.AutoDeleter:
                    timeout = _autoDeleterControlTimeOut;
                    break;
                case ASMServiceType.LorvolinAlarmReceiver:
                    timeout = _lorvolinAlarmReceiverControlTimeOut;
                    break;
                case ASMServiceType.ASM300TimeLineService:
                    timeout = _timeLineControlTimeOut;
                    break;
                case ASMServiceType.ASM300HTTPReceiveService:
                    timeout = _httpReceiveControlTimeOut;
                    break;
                case ASMServiceType.ASDB:
                    timeout = _asdbControlTimeOut;
                    break;
                case ASMServiceType.ASMServiceManager:
                    timeout = _asmServiceManagerControlTimeOut;
                    break;
                case ASMServiceType.ASM300HDDSMARTInfoService:
                    timeout = _hddSmartInfoServiceTimeOut;
                    break;
            }
            return timeout;            
        }

        // 各サービスのタイムアウト値一覧取得
        private static int _autoDeleterControlTimeOut;                  // AutoDeleterタイムアウト値（秒）
        /// <summary>
        /// These static fields, together with _autoDeleterControlTimeOut above, are written only by
        /// GetAllServiceTimeOutValue. Both public lookups call it before reading them, so callers
        /// never see their initial zero.
        /// </summary>
        private static int _lorvolinAlarmReceiverControlTimeOut;       // ASM300AlarmServicesタイムアウト値（秒）
        private static int _timeLineControlTimeOut;                     // ASM300 Time Line Service
        private static int _httpReceiveControlTimeOut;                  // ASM300 HTTP Receive Serviceタイムアウト値（秒）
        private static int _asdbControlTimeOut;                         // ASDBServiceタイムアウト値（秒）
        private static int _asmServiceManagerControlTimeOut;            // ASMServiceManagerタイムアウト値（秒）
        private static int _hddSmartInfoServiceTimeOut;                 // ASM300 HDD SMART Info Serviceタイムアウト値（秒）


        /// <summary>
        /// Rereads all seven settings on every call, so each lookup uses whatever ConstantManager
        /// returns at that moment; the calls are not locked.
        /// </summary>
        private static void GetAllServiceTimeOutValue()
        {
            int timeout = 0;
            
            // AutoDeleter(ASM310AC)
            timeout = GetServiceTimeOutSettingValue(AUTODELETER_CONTROL_TIMEOUT_KEY, AUTODELETER_CONTROL_TIMEOUT_DEFAULT);
            // Example: a stored 0 or 90 fails the check and becomes 30, while a stored 45 is kept.
            if (RangeCheck(timeout, AUTODELETER_CONTROL_TIMEOUT_MIN, AUTODELETER_CONTROL_TIMEOUT_MAX))
            {
                _autoDeleterControlTimeOut = timeout;
            }
            else
            {
                _autoDeleterControlTimeOut = AUTODELETER_CONTROL_TIMEOUT_DEFAULT;
            }

            // LorvolinAlarmReceiver(ASM310AS)
            timeout = GetServiceTimeOutSettingValue(LORVOLIN_ALARMRECEIVER_CONTROL_TIMEOUT_KEY, LORVOLIN_ALARMRECEIVER_CONTROL_TIMEOUT_DEFAULT);
            // The same read, check and fall-back pattern repeats for each remaining service; only
            // the key, bounds and target field change.
            if (RangeCheck(timeout, LORVOLIN_ALARMRECEIVER_CONTROL_TIMEOUT_MIN, LORVOLIN_ALARMRECEIVER_CONTROL_TIMEOUT_MAX))
            {
                _lorvolinAlarmReceiverControlTimeOut = timeout;
            }
            else
            {
                _lorvolinAlarmReceiverControlTimeOut = LORVOLIN_ALARMRECEIVER_CONTROL_TIMEOUT_DEFAULT;
            }

            // TimeLineService(ASM310SV)
            timeout = GetServiceTimeOutSettingValue(TIMELINE_CONTROL_TIMEOUT_KEY, TIMELINE_CONTROL_TIMEOUT_DEFAULT);
            if (RangeCheck(timeout, TIMELINE_CONTROL_TIMEOUT_MIN, TIMELINE_CONTROL_TIMEOUT_MAX))
            {
                _timeLineControlTimeOut = timeout;
            }
            else
            {
                _timeLineControlTimeOut = TIMELINE_CONTROL_TIMEOUT_DEFAULT;
            }

            // HTTPReceiveService(ASM310HR)
            timeout = GetServiceTimeOutSettingValue(HTTPRECEIVE_CONTROL_TIMEOUT_KEY, HTTPRECEIVE_CONTROL_TIMEOUT_DEFAULT);
            if (RangeCheck(timeout, HTTPRECEIVE_CONTROL_TIMEOUT_MIN, HTTPRECEIVE_CONTROL_TIMEOUT_MAX))
            {
                _httpReceiveControlTimeOut = timeout;
            }
            else
            {
                _httpReceiveControlTimeOut = HTTPRECEIVE_CONTROL_TIMEOUT_DEFAULT;
            }

            // ASDBService
            timeout = GetServiceTimeOutSettingValue(ASDB_CONTROL_TIMEOUT_KEY, ASDB_CONTROL_TIMEOUT_DEFAULT);
            if (RangeCheck(timeout, ASDB_CONTROL_TIMEOUT_MIN, ASDB_CONTROL_TIMEOUT_MAX))
            {
                _asdbControlTimeOut = timeout;
            }
            else
            {
                _asdbControlTimeOut = ASDB_CONTROL_TIMEOUT_DEFAULT;
            }

            // ASMServiceManager(ASM310SM)
            timeout = GetServiceTimeOutSettingValue(ASMSERVICE_MANAGER_CONTROL_TIMEOUT_KEY, ASMSERVICE_MANAGER_CONTROL_TIMEOUT_DEFAULT);
            if (RangeCheck(timeout, ASMSERVICE_MANAGER_CONTROL_TIMEOUT_MIN, ASMSERVICE_MANAGER_CONTROL_TIMEOUT_MAX))
            {
                _asmServiceManagerControlTimeOut = timeout;
            }
            else
            {
                _asmServiceManagerControlTimeOut = ASMSERVICE_MANAGER_CONTROL_TIMEOUT_DEFAULT;
            }

            // HddSmartInfoService(ASM310HS)
            timeout = GetServiceTimeOutSettingValue(HDD_SMART_INFO_SERVICE_TIMEOUT_KEY, HDD_SMART_INFO_SERVICE_TIMEOUT_DEFAULT);
            // This is the last of the seven services; its field feeds the
            // ASM300HDDSMARTInfoService case in GetStartStopTimeOut.
            if (RangeCheck(timeout, HDD_SMART_INFO_SERVICE_TIMEOUT_MIN, HDD_SMART_INFO_SERVICE_TIMEOUT_MAX))
            {
                _hddSmartInfoServiceTimeOut = timeout;
            }
            else
            {
                _hddSmartInfoServiceTimeOut = HDD_SMART_INFO_SERVICE_TIMEOUT_DEFAULT;
            }
        }


        private static int GetServiceTimeOutSettingValue(string key, int defaultVal)
        {

            int ret = defaultVal;
            try
            {
                // Any exception thrown by this lookup is swallowed and the default is returned. A
                // setting that cannot be read therefore becomes 30, which then passes the range
                // check.
                ret = ConstantManager.Instance.GetAsInt(key);
            }
            catch (Exception)
            {
                // 取得できなければ初期値
            }

            return ret;
        }


        private static bool RangeCheck(int checkValue, int min, int max)
        {
            bool ret = true;
            // Both ends are inclusive: with min 1 and max 60, the values 1 and 60 pass, while 0
            // and 61 fail.
            if (checkValue >= min && checkValue <= max)
            { ret = true; }
            else
            { ret = false; }

            return ret;
        }
     
    }
}
