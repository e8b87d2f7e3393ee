/*
 * Carries a single group number, GroupNo, -1 until set, to handlers through the delegate declared
 * beside it.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>グループの切替</summary>
    [DataContract]
    public class ClGroupChangeNtyData
    {
        [DataMember]
        public int GroupNo = -1;

        public delegate void DelegateClGroupChangeNtyEvent(ClGroupChangeNtyData data);
    }
}
