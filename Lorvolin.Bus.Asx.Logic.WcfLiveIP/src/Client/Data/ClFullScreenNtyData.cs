/*
 * Carries a single fullScreenFlg, false by default, to handlers through the delegate declared
 * beside it.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>フルスクリーン情報データクラス</summary>
    [DataContract]
    public class ClFullScreenNtyData
    {
        [DataMember]
        public bool fullScreenFlg;

        public delegate void DelegateClFullScreenNtyEvent(ClFullScreenNtyData data);
    }
}
