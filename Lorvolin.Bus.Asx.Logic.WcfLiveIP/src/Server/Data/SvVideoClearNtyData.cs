using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 映像クリア通知データ
    /// </summary>
    [DataContract]
    public class SvVideoClearNtyData
    {
        /// <summary>値</summary>
        [DataMember]
        public Int32 val = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">SvVideoClearNtyData</param>
        public delegate void DelegateSvVideoClearNtyEvent(SvVideoClearNtyData data);
    }
}
