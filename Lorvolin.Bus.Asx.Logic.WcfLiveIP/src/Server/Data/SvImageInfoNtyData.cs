using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 映像情報通知データ
    /// </summary>
    [DataContract]
    public class SvImageInfoNtyData : BaseData
    {
        /// <summary>エリア情報</summary>
        [DataMember]
        public List<ImageAreaInfoData> area ;

        /// <summary>スピードアップ</summary>
        [DataMember]
        public Int32 speedUp = -1;

        /// <summary>順送り</summary>
        [DataMember]
        public Int32 sequence = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">SvImageInfoNtyData</param>
        public delegate void DelegateSvImageInfoNtyEvent(SvImageInfoNtyData data);
    }
}
