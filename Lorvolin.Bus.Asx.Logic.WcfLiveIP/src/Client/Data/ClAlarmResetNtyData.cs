/*
 * Declares only a parameterless delegate; the class itself has no serialized members.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>連続アラーム中の停止通知.</summary>
    [DataContract]
    public class ClAlarmResetNtyData
    {
        public delegate void DelegateClAlarmResetNtyEvent();
    }
}
