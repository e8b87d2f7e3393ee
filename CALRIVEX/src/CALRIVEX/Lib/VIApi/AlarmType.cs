/*
 * Carries one alarm notification as event arguments. The constructor takes every field at once,
 * and the class exposes them only through getters, so an instance never changes after it is built.
 * The nested UserAlarm enum lists alarm kinds as codes, but nothing in this class ties Param,
 * Value or Type to it, so callers interpret the raw numbers themselves.
 */
using System;

namespace CALRIVEX.Lib.VIApi
{
    public class AlarmType : EventArgs
    {
        /// <summary>
        /// Codes run without gaps from 1000 (Invalid) to 1049 (EventLink), then jump to a second
        /// block at 2000–2003. Casting any int from 1050 to 1999 yields a value with no named
        /// member, and Enum.IsDefined returns false for it.
        /// </summary>
        public enum UserAlarm
        {
            Invalid = 1000,
            Discover = 1001,
            Login = 1002,
            Config = 1003,
            Status = 1004,
            VideoLoss = 1005,
            Motion = 1006,
            Connected = 1007,
            LiveVideo = 1008,
            StoredVideo = 1009,
            SoftTrigger = 1010,
            InputTrigger = 1011,
            Display = 1012,
            SearchComplete = 1013,
            Temperature = 1014,
            License = 1015,
            DeviceFail = 1016,
            StorageAlarm = 1017,
            DeviceButton = 1018,
            LicensePacket = 1019,
            CoreThrottling = 1020,
            DeviceFanFail = 1021,
            SysMgmt = 1022,
            UpdateStatus = 1023,
            MetaDataSearch = 1024,
            SoftTriggerSearch = 1025,
            InputTriggerSearch = 1026,
            ArchiveAlarm = 1027,
            SensorAlarm = 1028,
            SensorChange = 1029,
            ArchiveChange = 1030,
            ArchiveTaskAlarm = 1031,
            LiveAudio = 1032,
            SearchResponse = 1033,
            StoredAudio = 1034,
            LiveSerial = 1035,
            SerialKeyword = 1036,
            ContentAgeAlarm = 1037,
            StoredSerial = 1038,
            SoftTriggerCreated = 1039,
            BinaryData = 1040,
            AuditData = 1041,
            TimeTrigger = 1042,
            TimeTriggerCreated = 1043,
            TimeTriggerUpdated = 1044,
            TimeTriggerDeleted = 1045,
            SettingsExport = 1046,
            SpaceLimitReached = 1047,
            StorageAge = 1048,
            EventLink = 1049,
            /// <summary>
            /// New codes placed after EventLink stay clear of this block only while they remain
            /// below 2000.
            /// </summary>
            StartSearch = 2000,
            EndSearch = 2001,
            StartCache = 2002,
            EndCache = 2003,
        }

        /// <summary>
        /// The constructor is the only code that writes these backing fields, and no property has a
        /// setter, so each value is fixed for the life of the instance.
        /// </summary>
        private int _Param;
        private int _Value;
        private uint _Length;
        /// <summary>
        /// Camera and CameraIndex keep the caller's array references, not copies. Later changes to
        /// those arrays, whether by the caller or by a handler through the getters, show up in
        /// every holder of this instance.
        /// </summary>
        private uint[] _Camera;
        private int _Time;
        private ushort _Ms;
        private byte _Type;
        private byte _Flags;
        private uint _Trigger;
        private int _TimeEnd;
        private ushort _MsEnd;
        private Int32[]  _CameraIndex;

        /// <summary>
        /// Stores each argument unchanged, with no range or null checks; null arrays are accepted
        /// and come back as null from Camera and CameraIndex.
        /// </summary>
        public AlarmType(int Param, int Value, uint Length, uint[] Camera, int Time, ushort Ms, byte Type, byte Flags, uint Trigger, int TimeEnd, ushort MsEnd, Int32[] CameraIndex)
        {
            _Param = Param;
            _Value = Value;
            _Length = Length;
            _Camera = Camera;
            _Time = Time;
            _Ms = Ms;
            _Type = Type;
            _Flags = Flags;
            _Trigger = Trigger;
            _TimeEnd = TimeEnd;
            _MsEnd = MsEnd;
            _CameraIndex = CameraIndex;
        }

        public int Param
        {
            get
            {
                return _Param;
            }
        }

        public int Value
        {
            get
            {
                return _Value;
            }
        }

        public uint Length
        {
            get
            {
                return _Length;
            }
        }

        public uint[] Camera
        {
            get
            {
                return _Camera;
            }
        }

        public int Time
        {
            get
            {
                return _Time;
            }
        }

        public ushort Ms
        {
            get
            {
                return _Ms;
            }
        }

        public byte Type
        {
            get
            {
                return _Type;
            }
        }

        public byte Flags
        {
            get
            {
                return _Flags;
            }
        }

        public uint Trigger
        {
            get
            {
                return _Trigger;
            }
        }

        public Int32 TimeEnd
        {
            get
            {
                return _TimeEnd;
            }
        }

        public ushort MsEnd
        {
            get
            {
                return _MsEnd;
            }
        }

        public Int32[] CameraIndex
        {
            get
            {
                return _CameraIndex;
            }
        }
    }
}
