/*
 * Serializable payload carrying a single rank number, -1 until set, which is handed whole to the
 * delegate declared in the same class.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>画面内カメラランク(上限無し)切替通知情報データクラス</summary>
    [DataContract]
    public class ClAlarmDispNumberNtyData
    {
        [DataMember]
        public int rank = -1;

        public delegate void DelegateClAlarmDispNumberNtyEvent(ClAlarmDispNumberNtyData data);
    }
}
