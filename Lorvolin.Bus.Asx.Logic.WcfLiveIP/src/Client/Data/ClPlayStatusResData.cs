/*
 * Play-status data: playTime, a selectFrame flag, and equipmentID, mode, speed, timeZone and
 * summertime as ints defaulting to -1. Here summertime is an int, not a bool, and no delegate is
 * declared.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>再生状態取得要求情報データクラス</summary>
    [DataContract]
    public class ClPlayStatusResData
    {
        [DataMember]
        public DateTime playTime;
        [DataMember]
        public bool selectFrame = false;

        [DataMember]
        public int equipmentID = -1;

        [DataMember]
        public int mode = -1;

        [DataMember]
        public int speed = -1;

        [DataMember]
        public int timeZone = -1;

        [DataMember]
        public int summertime = -1;
    }
}
