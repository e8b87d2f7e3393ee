/*
 * Carries a live monitor index and a selected position, both -1 until set, to area-selection
 * handlers through the delegate declared here.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>広域映像エリア選択通知情報データクラス</summary>
    [DataContract]
    public class ClAreaSelectNtyData
    {
        [DataMember]
        public int liveMonitorIPIdx = -1;
        [DataMember]
        public int selectPositon = -1;

        public delegate void DelegateClAreaSelectNtyEvent(ClAreaSelectNtyData data);
    }
}
