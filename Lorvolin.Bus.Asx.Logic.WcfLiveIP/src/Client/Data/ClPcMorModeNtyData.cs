using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// pc stored mode notify data class
    /// </summary>
    [DataContract]
    public class ClPcMorModeNtyData
    {
        /// <summary>
        /// Delegate for ClPcMorModeNtyEvent.
        /// </summary>
        /// <param name="data">ClPcMorModeNtyData.</param>
        public delegate void DelegateClPcMorModeNtyEvent(ClPcMorModeNtyData data);
        /// <summary>
        /// parameter
        /// </summary>
        [DataMember]
        public int Param = -1;
    }
}
