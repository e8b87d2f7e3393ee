/*
 * Reply giving the play time with its time offset and summer time kind, beside the inherited
 * result flag.
 */
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// playTime holds default(DateTime) until set, while the two integer fields start at -1.
    /// </summary>
    [DataContract]
    public class SvPlaytimeReqDataRes: BaseResData
    {
        /// <summary>
        /// 再生時刻
        /// </summary>
        [DataMember]
        public DateTime playTime;

        /// <summary>
        /// 時間オフセット
        /// </summary>
        [DataMember]
        public int timeZone = -1;

        /// <summary>
        /// 夏時間種別
        /// </summary>
        [DataMember]
        public int summertime = -1;
    }
}
