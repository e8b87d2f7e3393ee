using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 画面停止通知データ
    /// </summary>
    [DataContract]
    public class SvStopAreaNtyData
    {
        /// <summary>ステータスリセット発生有無</summary>
        [DataMember]
        public Boolean statusReset;

        /// <summary>機器ID</summary>
        [DataMember]
        public Int32 equipmentId = -1;

        /// <summary>カメラID</summary>
        [DataMember]
        public Int32 cameraId = -1;

        /// <summary>ネットワーク機器停止情報</summary>
        [DataMember]
        public Int32 networkErrorInfo = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">画面停止通知データ</param>
        public delegate void DelegateSvStopAreaNtyEvent(SvStopAreaNtyData data);
    }
}
