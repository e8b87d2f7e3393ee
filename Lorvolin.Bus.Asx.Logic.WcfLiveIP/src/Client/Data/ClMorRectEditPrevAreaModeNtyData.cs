using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// mor rect edit prev area mode notify data class
    /// </summary>
    [DataContract]
    public class ClMorRectEditPrevAreaModeNtyData
    {
        /// <summary>
        /// Delegate for ClMorRectEditPrevAreaModeNtyEvent.
        /// </summary>
        public delegate void DelegateClMorRectEditPrevAreaModeNtyEvent();
        /// <summary>
        /// parameter
        /// </summary>
        [DataMember]

        public int Param = -1;
    }
}
