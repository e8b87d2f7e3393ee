/*
 * Carries a single mode number, -1 until set, to handlers through the delegate declared in the
 * same class.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>強調歪み補正対象エリア判定情報データクラス</summary>
    [DataContract]
    public class ClJudgeCroppingModeNtyData
    {
        [DataMember]
        public int mode = -1;

        public delegate void DelegateClJudgeCroppingModeNtyEvent(ClJudgeCroppingModeNtyData data);
    }
}
