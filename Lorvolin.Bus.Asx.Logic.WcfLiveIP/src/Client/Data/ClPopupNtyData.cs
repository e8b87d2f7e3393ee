using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// popup notify data class
    /// </summary>
    [DataContract]
    public class ClPopupNtyData
    {
        /// <summary>
        /// Delegate for ClPopupNtyEvent.
        /// </summary>
        /// <param name="data">ClPopupNtyData.</param>
        public delegate void DelegateClPopupNtyEvent(ClPopupNtyData data);
        /// <summary>
        /// parameter
        /// </summary>
        [DataMember]
        
        public int Param = -1;
    }
}
