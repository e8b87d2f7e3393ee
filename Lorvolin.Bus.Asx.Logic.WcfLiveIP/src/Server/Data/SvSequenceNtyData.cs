using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 順送り通知データ
    /// </summary>
    [DataContract]
    public class SvSequenceNtyData
    {
        /// <summary>
        /// 順送り通知の種類(SvSequenceNtyDataで使用)
        /// </summary>
        public enum SequenceType
        {
            /// <summary>
            /// CHANGE
            /// </summary>
            CHANGE,

            /// <summary>
            /// PAUSE
            /// </summary>
            PAUSE,
            // Names the viewer (016) reads the same kinds under.
            START = CHANGE, SEQUENCECONTINUE = PAUSE,
            // Names the console (017) starts a sequence under.
            Start = CHANGE, SEQUENCE_ST = CHANGE,
            // The console's (017) live monitor alarm control starts the sequence under this name.
            FIRST = CHANGE,
            // The console's (017) sequence stop/resume (SequenceSeq 1 = stopped).
            Stop = PAUSE,

        } ;

        /// <summary>
        /// 順送りグループ番号
        /// </summary>
        [DataMember]
        public Int32 SequenceSeq = -1;

        /// <summary>
        /// PAUSE の時の SequenceSeq: 停止 (the viewer reads it under this name; 0 resumes; the
        /// console sends 1 to stop a running sequence)
        /// </summary>
        public enum SequenceStop
        {
            STOP = 1,
        }

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">順送り通知データ</param>
        /// <param name="type">順送り通知の種類</param>
        public delegate void DelegateSvSequenceNtyEvent(SvSequenceNtyData data , SequenceType type );

    }
}
