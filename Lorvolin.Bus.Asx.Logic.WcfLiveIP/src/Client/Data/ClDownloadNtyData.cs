/*
 * Describes one download: the selected time with summertime and timeZone, equipment and camera IDs
 * with the camera channel, a play state and a DownloadType. The integer members start at -1, but
 * DataContractSerializer skips field initializers, so an integer member missing from a received
 * message arrives as 0.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>ダウンロード情報データクラス</summary>
    [DataContract]
    public class ClDownloadNtyData
    {
        [DataMember]
        public DateTime selectAreaTime;
        [DataMember]
        public bool summertime = false;

        [DataMember]
        public DownloadType downloadType;
        [DataMember]
        public int equipmentID = -1;

        [DataMember]
        public int cameraID = -1;

        [DataMember]
        public int cameraCH = -1;

        [DataMember]
        public int playState = -1;

        [DataMember]
        public int timeZone = -1;

        public delegate void DelegateClDownloadNtyEvent(ClDownloadNtyData data);

        /// <summary>
        /// Aliases share values: Normal = NormalDownload = 0 and Quick = QuickDownload = 1. A
        /// switch therefore cannot list both names of one kind as separate cases.
        /// </summary>
        public enum DownloadType
        {
            /// <summary>通常ダウンロード</summary>
            NormalDownload,
            /// <summary>クイックダウンロード</summary>
            QuickDownload,
            // Names the viewer (016) reads the same kinds under.
            Normal = NormalDownload, Quick = QuickDownload,
        }
    }
}
