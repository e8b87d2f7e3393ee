using System;
using System.Collections;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Server
{
    public static class CommConstants
    {
        /// <summary>Date layout of a real-time alarm (GMT).</summary>
        public const string RTA_DATE_FORMAT = "yyyy/MM/dd HH:mm:ss";
    }

    /// <summary>Real-time alarms from the face matching servers.</summary>
    public class ClsRTAlarmListner
    {
        /// <summary>A face matching alarm.</summary>
        public class RTAlarm
        {
            public RTAlarm(string equipmentId, string guid, string date, string dctPath)
            {
                EquipmentId = equipmentId;
                Guid = guid;
                Date = date;
                DctPath = dctPath;
            }

            public string EquipmentId { get; private set; }
            public string Guid { get; private set; }
            /// <summary>Shot date, CommConstants.RTA_DATE_FORMAT.</summary>
            public string Date { get; private set; }
            public string DctPath { get; private set; }
        }

        /// <summary>A deleted face matching alarm.</summary>
        public class RTAlarmDel
        {
            public RTAlarmDel(string equipmentIndex, string seqId)
            {
                EquipmentIndex = equipmentIndex;
                SeqId = seqId;
            }

            public string EquipmentIndex { get; private set; }
            public string SeqId { get; private set; }
        }
    }

    /// <summary>Alarms (RTAlarm or RTAlarmDel) handed to the panel.</summary>
    public class RTAlarmEventArgs : EventArgs
    {
        public RTAlarmEventArgs(ArrayList alarms)
        {
            Alarms = alarms ?? new ArrayList();
        }

        public ArrayList Alarms { get; private set; }
    }
}
