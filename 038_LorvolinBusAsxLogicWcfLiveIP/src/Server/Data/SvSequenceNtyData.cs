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

        } ;

        /// <summary>
        /// 順送りグループ番号
        /// </summary>
        [DataMember]
        public Int32 SequenceSeq = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">順送り通知データ</param>
        /// <param name="type">順送り通知の種類</param>
        public delegate void DelegateSvSequenceNtyEvent(SvSequenceNtyData data , SequenceType type );

    }
}
