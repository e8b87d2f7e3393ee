using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// プリセット連動通知データ
    /// </summary>
    [DataContract]
    public class SvPresetLinkageNtyData
    {
        /// <summary>機器ID</summary>
        [DataMember]
        public int equipmentID = -1;

        /// <summary>カメラID</summary>
        [DataMember]
        public int cameraID = -1;

        /// <summary>カメラヘッドの番号</summary>
        [DataMember]
        public int cameraCh = -1;

        /// <summary>パン・チルト・ズームのプリセット番号</summary>
        [DataMember]
        public int ptzPreset = -1;
        
        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">SvPresetLinkageNtyData</param>
        public delegate void DelegateSvPresetLinkageNtyEvent(SvPresetLinkageNtyData data);
    }
}
