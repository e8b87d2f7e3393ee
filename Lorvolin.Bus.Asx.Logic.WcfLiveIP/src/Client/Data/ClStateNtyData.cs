using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// state notify data class 
    /// </summary>
    [DataContract]
    public class ClStateNtyData
    {
        /// <summary>
        /// Delegate for ClStateNtyEvent.
        /// </summary>
        /// <param name="type">ClStateNtyData.StateType.</param>
        /// <param name="data">ClStateNtyData.</param>
        public delegate void DelegateClStateNtyEvent(StateType type, ClStateNtyData data);
        /// <summary>
        /// state type
        /// </summary>
        public enum StateType : int
        {
            /// <summary>
            /// SD backup
            /// </summary>
            SD_BACKUP = 0,
            /// <summary>
            /// alarm
            /// </summary>
            ALARM,
            /// <summary>
            /// error
            /// </summary>
            ERROR,
            /// <summary>
            /// rec
            /// </summary>
            REC,
            /// <summary>
            /// download
            /// </summary>
            DOWNLOAD,
            /// <summary>
            /// SD date
            /// </summary>
            SD_DATA,
            // Names the viewer (016) reads the same kinds under.
            StateSdBuckup = SD_BACKUP, StateSdBuckupDisplay = SD_DATA, StateRecText = REC, StateCopyText = DOWNLOAD, StateStepText = 6,
            // Names the console (017) reads the same kinds under (the SD button, alarm, error, recording and SD data).
            SD = SD_BACKUP, Alarm = ALARM, Error = ERROR, WaitRecording = REC, SDCardData = SD_DATA,
        }
        /// <summary>
        /// parameter
        /// </summary>
        [DataMember]
        
        public int Param = -1;
    }
}
