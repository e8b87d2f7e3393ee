using System;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// sequence close notify data class
    /// </summary>
    public class ClSequenceCloseNtyData
    {
        /// <summary>
        /// Delegate for ClSequenceCloseNtyEvent.
        /// </summary>
        public delegate void DelegateClSequenceCloseNtyEvent();
    }
}
