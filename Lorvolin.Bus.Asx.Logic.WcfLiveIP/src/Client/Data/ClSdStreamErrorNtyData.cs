using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// sd stream error notify data class
    /// </summary>
    public class ClSdStreamErrorNtyData
    {
        /// <summary>
        /// Delegate for ClSdStreamErrorNtyEvent.
        /// </summary>
        /// <param name="data">ClSdStreamErrorNtyData.</param>
        /// <param name="Type">ClSdStreamErrorNtyData.SdStreamErrType.</param>
        public delegate void DelegateClSdStreamErrorNtyEvent(ClSdStreamErrorNtyData data, SdStreamErrType Type);

        /// <summary>
        /// SD stream error type
        /// </summary>
        public enum SdStreamErrType : int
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
            Main = NORMAL, Full = FULL, SD_STREAM_ERR_TYPE_STOP = NORMAL, SD_STREAM_ERR_TYPE_PAUSE = FULL,
        }
        /// <summary>
        /// SD stream error information
        /// </summary>
        [DataMember]

        public int networkErrorInfo = 0;
        /// <summary>
        /// The date and time when the CC recognized SD stream error was occur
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
