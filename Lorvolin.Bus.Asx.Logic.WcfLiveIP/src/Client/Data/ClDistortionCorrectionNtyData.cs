/*
 * Carries one int, Param, which defaults to -1, to handlers through the single-argument delegate
 * declared beside it.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>特殊設定の歪み補正の種別を表示する通知.</summary>
    [DataContract]
    public class ClDistortionCorrectionNtyData
    {
        [DataMember]
        public int Param = -1;

        public delegate void DelegateClDistortionCorrectionNtyEvenet(ClDistortionCorrectionNtyData data);
    }
}
