using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;
    
    /// <summary>切替・一時停止情報データクラス</summary>
    [DataContract]
    public class ClSequenceNtyData
    {
        /// <summary>
        /// -1 marks the sequence as not set.
        /// </summary>
        [DataMember]
        public int SequenceSeq = -1;

        public delegate void DelegateClSequenceNtyEvent(ClSequenceNtyData data, SequenceType Type);

        /// <summary>
        /// The values 0 and 1 are assigned explicitly, so adding members will not renumber these.
        /// </summary>
        public enum SequenceType
        {
            /// <summary>切替</summary>
            CHANGE = 0,

            /// <summary>一時停止</summary>
            PAUSE = 1,
            // Names the viewer (016) reads the same kinds under.
            None = CHANGE, STArt_STop = PAUSE,
            // Names the console (017) reads the same kinds under.
            ShowSequence = CHANGE, StartStopSequence = PAUSE,
        }
    }
}
