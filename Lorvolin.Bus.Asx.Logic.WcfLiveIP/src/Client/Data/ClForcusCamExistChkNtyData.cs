/*
 * Carries a single forcusCameraExistFlg, false by default, to handlers through the delegate
 * declared in the same class.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>フォーカスカメラが存在しない場合設定する</summary>
    [DataContract]
    public class ClForcusCamExistChkNtyData
    {
        [DataMember]
        public bool forcusCameraExistFlg = false;

        public delegate void DelegateClForcusCamExistChkNtyEvent(ClForcusCamExistChkNtyData data);
    }
}
