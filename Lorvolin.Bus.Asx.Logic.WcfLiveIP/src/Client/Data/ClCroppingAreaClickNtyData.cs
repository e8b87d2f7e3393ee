/*
 * Holds an int Param that defaults to -1; the delegate declared here takes no arguments.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>切り出しエリアクリック通知.</summary>
    [DataContract]
    public class ClCroppingAreaClickNtyData
    {
        [DataMember]
        public int Param = -1;

        public delegate void DelegateClCroppingAreaClickNtyEvent();
    }
}
