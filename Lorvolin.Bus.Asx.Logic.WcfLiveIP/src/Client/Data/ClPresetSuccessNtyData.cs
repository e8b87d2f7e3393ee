/*
 * Carries a single presetSuccess flag, false by default, to handlers through the delegate declared
 * beside it.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{ 
    /// <summary>プリセット登録成功</summary>
    [DataContract]
    public class ClPresetSuccessNtyData
    {
        [DataMember]
        public bool presetSuccess;

        public delegate void DelegateClPresetSuccessNtyEvent(ClPresetSuccessNtyData res);
    }
}
