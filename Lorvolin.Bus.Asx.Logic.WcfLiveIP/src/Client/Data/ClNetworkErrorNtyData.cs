using System;
using System.Runtime.Serialization;



namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// network error notify data class
    /// </summary>
    [DataContract]
    public class ClNetworkErrorNtyData
    {
        /// <summary>
        /// Delegate for ClNetworkErrorNtyEvent.
        /// </summary>
        /// <param name="data">ClNetworkErrorNtyData.</param>
        /// <param name="Type">ClNetworkErrorNtyData.NetworkErrorType.</param>
        public delegate void DelegateClNetworkErrorNtyEvent(ClNetworkErrorNtyData data, NetworkErrorType Type);

        /// <summary>
        /// network error type
        /// </summary>
        public enum NetworkErrorType : int
        {
            /// <summary>
            /// normal
            /// </summary>
            NORMAL = 0,
            /// <summary>
            /// full time
            /// </summary>
            FULL = 1,
            // Names the viewer (016) reads the same kinds under.
            ICON = NORMAL, TEXT = FULL,
        }
        /// <summary>
        /// network error information
        /// </summary>
        [DataMember]

        public int networkErrorInfo = 0;
        /// <summary>
        /// The date and time when the CC recognized network error was occur
        /// </summary>
        [DataMember]

        public DateTime occurTime = default(DateTime);
        /// <summary>
        /// Daylight saving time in effect
        /// </summary>
        [DataMember]

        public bool summertime = false;
        /// <summary>
        /// Application execution status
        /// </summary>
        [DataMember]

        public bool appExeState = false;
        /// <summary>
        /// equipment id
        /// </summary>
        [DataMember]

        public int equipmentID = -1;
        /// <summary>
        /// camera id
        /// </summary>
        [DataMember]

        public int cameraId = -1;
        /// <summary>
        /// message ID of the request or notification that the error occurred
        /// </summary>
        [DataMember]

        public string messageID = string.Empty;
        /// <summary>
        /// time zone
        /// </summary>
        [DataMember]

        public int timeZone = -1;
    }
}
