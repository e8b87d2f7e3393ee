using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// video off notify data class
    /// </summary>
    [DataContract]
    public class ClVideoOffNtyData
    {
        /// <summary>
        /// Delegate for ClVideoOffNtyEvent.
        /// </summary>
        public delegate void DelegateClVideoOffNtyEvent();
    }
}
