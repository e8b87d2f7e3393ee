using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 映像OFF通知データ
    /// </summary>
    [DataContract]
    public class SvVideoOffNtyData
    {
        /// <summary>
        /// 映像OFF通知の際の映像OFF通知の種類
        /// </summary>
        public enum VideoOffType
        {
            /// <summary>
            /// OFF1
            /// </summary>
            OFF1,

            /// <summary>
            /// OFF2
            /// </summary>
            OFF2,
            // Names the viewer (016) reads the same kinds under.
            ALLVIDEOOFF = OFF1, ARADELETE = OFF2,
            // The console's (017) live monitor alarm control: all video off, and the area clear that keeps the group and sequence checks.
            ALL = OFF1, NORMAL = OFF2,
            Normal = OFF2,
        } ;


        /// <summary>値</summary>
        [DataMember]
        public Int32 val = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">映像OFF通知の種類</param>
        /// <param name="data">映像OFF通知データ</param>
        public delegate void DelegateSvVideoOffNtyEvent(VideoOffType type, SvVideoOffNtyData data);
    }
}
