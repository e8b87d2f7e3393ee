/*
 * Carries a single enabledFlag, false by default, to handlers through the delegate declared in the
 * same class.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>各コントロールの有効無効を切り替える.</summary>
    [DataContract]
    public class ClFormEnableSetNtyData
    {
        [DataMember]
        public bool enabledFlag = false;

        public delegate void DelegateClFormEnableSetNtyEvent(ClFormEnableSetNtyData data);
    }
}
