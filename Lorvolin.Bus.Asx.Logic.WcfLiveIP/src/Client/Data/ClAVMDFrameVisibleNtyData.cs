/*
 * Carries one int, Param, which defaults to -1, to handlers through the delegate declared beside
 * it.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>AVM追従枠非表示メニューを表示する.</summary>
    [DataContract]
    public class ClAVMDFrameVisibleNtyData
    {
        [DataMember]
        public int Param = -1;

        public delegate void DelegateClAVMDFrameVisibleNtyEvent(ClAVMDFrameVisibleNtyData data);
    }
}
