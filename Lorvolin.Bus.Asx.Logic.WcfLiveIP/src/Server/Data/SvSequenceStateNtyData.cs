using System;

using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 順送り状態通知データ
    /// </summary>
    [DataContract]
    public class SvSequenceStateNtyData
    {
        /// <summary>順送り状態表示</summary>
        [DataMember]
        public Boolean statusIndication;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">順送り状態通知データ</param>
        public delegate void DelegateSvSequenceStateNtyEvent(SvSequenceStateNtyData data );
    }
}
