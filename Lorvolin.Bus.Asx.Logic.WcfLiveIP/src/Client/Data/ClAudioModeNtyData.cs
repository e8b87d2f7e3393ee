using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// audio mode notify class
    /// </summary>
    [DataContract]
    public class ClAudioModeNtyData
    {
        /// <summary>
        /// Delegate for ClAudioModeNtyEvent.
        /// </summary>
        /// <param name="data">ClAudioModeNtyData.</param>
        public delegate void DelegateClAudioModeNtyEvent(ClAudioModeNtyData data);
        /// <summary>
        /// parameter
        /// </summary>
        [DataMember]

        public int Param = -1;
    }
}
