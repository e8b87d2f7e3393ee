using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// camera date time notification for client 
    /// </summary>
    [DataContract]
    public class ClCamDateTimeNtyData
    {
        /// <summary>
        /// Delegate for ClCamDateTimeNtyEvent.
        /// </summary>
        /// <param name="data">ClCamDateTimeNtyData.</param>
        public delegate void DelegateClCamDateTimeNtyEvent(ClCamDateTimeNtyData data);
        /// <summary>
        /// date and time
        /// </summary>
        [DataMember]
        public DateTime selectAreaTime = default(DateTime);
        /// <summary>
        /// summer time or not
        /// </summary>
        [DataMember]
        public bool summertime = false;
        /// <summary>
        /// time zone
        /// </summary>
        [DataMember]
        public int timeZone = -1;
    }
}
