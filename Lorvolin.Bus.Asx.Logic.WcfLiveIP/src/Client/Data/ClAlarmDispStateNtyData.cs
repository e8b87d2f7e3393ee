/*
 * Serializable payload carrying a single flag, dispSts, which is false by default and is passed
 * whole to the delegate declared beside it.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>カメラ状態表示切替通知情報データクラス</summary>
    [DataContract]
    public class ClAlarmDispStateNtyData
    {
        [DataMember]
        public bool dispSts;

        public delegate void DelegateClAlarmDispStateNtyEvent(ClAlarmDispStateNtyData data);
    }
}
