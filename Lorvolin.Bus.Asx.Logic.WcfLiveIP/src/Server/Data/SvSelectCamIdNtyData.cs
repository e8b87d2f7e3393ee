using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 選択カメラID通知データ
    /// </summary>
    [DataContract]
    public class SvSelectCamIdNtyData
    {
        /// <summary>カメラID</summary>
        [DataMember]
        public Int32 cameraId = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">SvSelectCamIdNtyData</param>
        public delegate void DelegateSvSelectCamIdNtyEvent(SvSelectCamIdNtyData data);
    }
}
