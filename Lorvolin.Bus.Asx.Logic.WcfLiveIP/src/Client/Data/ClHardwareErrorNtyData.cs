/*
 * Reports one hardware error: the camera connection state, the time it occurred with summertime
 * and timeZone, equipment and camera IDs, and a message ID.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>スパ歪みハードエラー情報データクラス</summary>
    [DataContract]
    public class ClHardwareErrorNtyData
    {
        [DataMember]
        public int CameraConState;
        [DataMember]
        public DateTime occurTime;
        [DataMember]
        public bool summertime = false;

        [DataMember]
        public int equipmentID = -1;

        [DataMember]
        public string messageID = string.Empty;

        [DataMember]
        public int cameraId = -1;

        [DataMember]
        public int timeZone = -1;

        public delegate void DelegateClHardwareErrorNtyEvent(ClHardwareErrorNtyData data, HardwareErrorType Type);

        /// <summary>
        /// ICON equals NORMAL (0) and TEXT equals FULL (1), so either name of a pair compares equal
        /// and converts to the same int.
        /// </summary>
        public enum HardwareErrorType
        {
            /// <summary>通常</summary>
            NORMAL,

            /// <summary>フル</summary>
            FULL,
            // Names the viewer (016) reads the same kinds under.
            ICON = NORMAL, TEXT = FULL,
        }
    }
}
