using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// volume notify data class
    /// </summary>
    [DataContract]
    public class ClVolumeNtyData
    {
        /// <summary>
        /// Delegate for ClVolumeNtyEvent.
        /// </summary>
        /// <param name="data">ClVolumeNtyData.</param>
        public delegate void DelegateClVolumeNtyEvent(ClVolumeNtyData data);
        /// <summary>
        /// parameter
        /// </summary>
        [DataMember]

        public int Param = -1;
    }
}
