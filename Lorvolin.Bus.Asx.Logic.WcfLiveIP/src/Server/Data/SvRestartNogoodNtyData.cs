using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 通知異常モニタリング再開NTY通知
    /// </summary>
    [DataContract]
    public class SvRestartNogoodNtyData
    {
        /// <summary>機器ID</summary>
        [DataMember]
        public Int32 equipmentId = -1;

        /// <summary>カメラID</summary>
        [DataMember]
        public Int32 cameraId = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">SvRestartNogoodNtyData</param>
        public delegate void DelegateSvRestartNogoodNtyEvent(SvRestartNogoodNtyData data);
    }
}
