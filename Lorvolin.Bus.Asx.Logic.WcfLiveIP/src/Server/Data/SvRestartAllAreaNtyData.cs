using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 全画面再開通知データ
    /// </summary>
    [DataContract]
    public class SvRestartAllAreaNtyData
    {
        /// <summary>値</summary>
        [DataMember]
        public Int32 val = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">SvRestartAllAreaNtyData</param>
        public delegate void DelegateSvRestartAllAreaNtyEvent(SvRestartAllAreaNtyData data);
    }

}
