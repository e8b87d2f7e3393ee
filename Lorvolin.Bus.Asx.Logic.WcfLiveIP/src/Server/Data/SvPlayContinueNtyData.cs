using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 再生継続通知データ
    /// </summary>
    [DataContract]
    public class SvPlayContinueNtyData
    {
        /// <summary>機器ID</summary>
        [DataMember]
        public Int32 equipmentID = -1;

        /// <summary>再生モード</summary>
        [DataMember]
        public Int32 playMode = -1;

        /// <summary>再生速度</summary>
        [DataMember]
        public Int32 playSpeed = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">SvPlayContinueNtyData</param>
        public delegate void DelegateSvPlayContinueNtyEvent(SvPlayContinueNtyData data);
    }
}
