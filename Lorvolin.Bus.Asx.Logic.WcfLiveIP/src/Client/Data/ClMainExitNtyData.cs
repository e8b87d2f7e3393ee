using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// main exit notify data class
    /// </summary>
    [DataContract]
    public class ClMainExitNtyData
    {
        /// <summary>
        /// Delegate for ClMainExitNtyEvent.
        /// </summary>
        public delegate void DelegateClMainExitNtyEvent();
        /// <summary>
        /// parameter
        /// </summary>
        [DataMember]
        
        public int Param = -1;
    }
}
