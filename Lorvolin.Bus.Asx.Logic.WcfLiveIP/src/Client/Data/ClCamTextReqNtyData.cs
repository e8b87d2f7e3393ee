using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// camera text request for client 
    /// </summary>
    [DataContract]
    public class ClCamTextReqNtyData
    {
        /// <summary>
        /// Delegate for ClCamTextReqNtyEvent.
        /// </summary>
        /// <param name="data">ClCamTextReqNtyData.</param>
        public delegate void DelegateClCamTextReqNtyEvent(ClCamTextReqNtyData data);
        /// <summary>
        /// result
        /// </summary>
        [DataMember]
        public bool result = false;
        /// <summary>
        /// cam get result
        /// </summary>
        [DataMember]
        public int textRet = -1;
        /// <summary>
        /// camera text
        /// </summary>
        [DataMember]
        public string cameraText = string.Empty;


    }
}
