using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 再生状態要求データ
    /// </summary>
    [DataContract]
    public class SvPlayStatusReqData
    {
        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <returns>SvPlayStatusReqDataRes</returns>
        public delegate SvPlayStatusReqDataRes DelegateSvPlayStatusReqEvent();
    }

    /// <summary>
    /// 再生状態要求応答デレゲート情報
    /// </summary>
    [DataContract]
    public class SvPlayStatusReqDataRes : BaseResData
    {
        /// <summary>機器ID</summary>
        [DataMember]
        public Int32 equipmentID = -1;

        /// <summary>再生モード</summary>
        [DataMember]
        public Int32 mode = -1;

        /// <summary>再生速度</summary>
        [DataMember]
        public Int32 speed = -1;
    }
}
