using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// スケジュール再生通知データ
    /// </summary>
    [DataContract]
    public class SvPlayTimeNtyData
    {
        /// <summary>スケジュール再生時刻</summary>
        [DataMember]
        public DateTime searchTime;

        /// <summary>時間帯</summary>
        [DataMember]
        public Int32 TimeZone = -1;

        /// <summary>サマータイム</summary>
        [DataMember]
        public Int32 summertime = -1;

        /// <summary>
        /// Values of summertime: the live side reads any nonzero value as daylight saving.
        /// </summary>
        public enum SummertimeType
        {
            WinterTime = 0,
            Summertime = 1,
        }

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">スケジュール再生通知データ</param>
        public delegate void DelegateSvPlayTimeNtyEvent(SvPlayTimeNtyData data);
    }
}
