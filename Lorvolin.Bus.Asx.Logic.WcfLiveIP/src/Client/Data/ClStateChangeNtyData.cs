using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// state change notify data class
    /// </summary>
    [DataContract]
    public class ClStateChangeNtyData
    {
        /// <summary>
        /// Delegate for ClStateChangeNtyEvent.
        /// </summary>
        /// <param name="data">ClStateChangeNtyData.</param>
        public delegate void DelegateClStateChangeNtyEvent(ClStateChangeNtyData data);
        /// <summary>
        /// play mode
        /// </summary>
        [DataMember]

        public int playMode = -1;
        /// <summary>
        /// play speed
        /// </summary>
        [DataMember]

        public int playSpeed = -1;
    }
}
